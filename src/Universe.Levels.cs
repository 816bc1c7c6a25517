/*
 * Turns the level chosen through Common into scene objects at literal coordinates. Init reads
 * Common.constellationToStart, Common.gameToStartSinglePlayer and the isSnapshot field, and every
 * position it uses is written out in one large switch. Each layout is built with this class's
 * AddSolarSystem, AddSun on the returned object's SolarSystem component, AddMagnetar and
 * AddEinsteinRosen, and the index-0 result is kept in the shared solarSystem field. Alongside the
 * layout it writes NumberOfBlackHoles, BlackHoleRotates, patrolCameraDestination and the button
 * and panel states, and it logs the start through the GA object. The closing graphics refresh,
 * quantum activation and magnetar lookup read the children the layout has just created, so they
 * must stay after it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Universe : MonoBehaviour {

  /// <summary>
  /// Builds one level in a fixed order. The attempt counter is raised first, then the snapshot
  /// extras are added, then either the intro layout or the level layout. The repeating checks and
  /// sparkles start only on the non-intro path. The graphics refresh, quanta activation and
  /// magnetar list run on every path. Each AddSolarSystem result must carry a SolarSystem
  /// component, because suns are added through GetComponent&lt;SolarSystem&gt;() on it without a
  /// null check.
  /// </summary>
  public void Init(bool isIntro){

      // This runs before the intro/level split, so opening the intro also raises the counter for
      // whatever Common.constellationToStart holds at that moment.
      PlayerPrefsManager.IncreaseAttemptCounter(Common.constellationToStart);
    
      // Snapshot extras are added on top of the intro or level layout that follows, not instead of
      // it. With isSnapshot set, the scene gets these three systems and a magnetar at the origin
      // in addition to the chosen layout.
      if (isSnapshot)
      {
          // 1St solar system extra for assets
          GameObject s1 = null;
          // These s2 and s3 exist only inside the snapshot block. The s2, s3 and s4 declared in
          // the level branch below are separate variables with the same names. C# allows this
          // because the two blocks are siblings and do not nest.
          GameObject s2 = null;
          GameObject s3 = null;
          // The three snapshot systems use indexes 1–3 and the same flag pattern as the non-first
          // systems of every level. Only the first of them gets a sun, at (-0.5, 1.5).
          s1 = AddSolarSystem(1, new Vector2(-2, 0f), false, true, false, false, false,false);
          // GetComponent<SolarSystem>() runs on the object just returned, so this sun is attached
          // to the first snapshot system. If that object had no SolarSystem component, the call
          // would fail here, before s2 and s3 are created.
          s1.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,1.5f),false);

          // s2 and s3 receive no suns, so the snapshot set adds three systems but only one sun.
          // Their positions are fixed, so these extras sit at the same points whatever
          // constellation is laid out afterwards.
          s2 = AddSolarSystem(2, new Vector2(-3, 3f), false, true, false, false, false,false);
          s3 = AddSolarSystem(3, new Vector2(5, -1.8f), false, true, false, false, false, false);

          // This uses the same position and second argument as most levels below, (0, 0) and 60f.
          // It is picked up by listOfMagnetars at the end like any other magnetar.
          AddMagnetar(new Vector2(0f, 0f), 60f);
      }

      // The intro path places a single system at the origin and nothing more. It sends no
      // analytics event, changes no background, and leaves NumberOfBlackHoles and the patrol
      // camera destination as they were. It also starts neither the repeating checks nor the
      // sparkles, since those sit inside the else branch.
      if (isIntro)
      {
        // The intro system is the only one in this method that passes true as the fifth
        // AddSolarSystem argument.
        solarSystem = AddSolarSystem(0, new Vector2(0, 0), true, false, true, false, false, false);
      }
      else
      {
          

          // This is set for every non-intro start, whichever layout or game mode follows.
          NumberOfBlackHoles = 1;
          // Vector3.zero has z = 0, so z is set separately on the next line while x and y stay at
          // 0.
          patrolCameraDestination = Vector3.zero;
          patrolCameraDestination.z = -10;

          // 2nd solar system
          GameObject s2 = null;
          // s2–s4 only receive suns inside the switch and are not read after it. Cases that place
          // fewer systems simply leave the later ones null.
          GameObject s3 = null;
          // These three are declared at the top of the else branch so every switch section can
          // assign them. gs3 and gs4 are declared inside the switch block instead, and its
          // sections share one declaration space. Once GEMINI and TAURUS use those names, no other
          // case can declare a local called gs3 or gs4.
          GameObject s4 = null;

        // The start event is sent before the layout is built, and also when the game is not single
        // player. Only GA itself is checked for null, so it must carry a GoogleAnalyticsScript or
        // the GetComponent call yields null.
        if (GA != null){
		    // The event uses category LEVEL, action START, the constellation enum name as label,
		    // and value 0. The label comes from ToString(), so renaming an enum member changes the
		    // label that is reported.
		    GA.GetComponent<GoogleAnalyticsScript>().LogEvent( Common.GACategory.LEVEL.ToString() , Common.GAAction.START.ToString()
		                                                  , Common.constellationToStart.ToString() , 0f);
		}

      // Background and layout both depend on this flag. When it is false, a non-intro start gets
      // no systems from this method beyond any snapshot extras, yet the checks and sparkles below
      // still start.
      if (Common.gameToStartSinglePlayer)
      {
          // The thresholds compare the enum's underlying int, so they depend on member order in
          // Common.Constellation. Inserting or reordering members moves levels across the
          // background bands. Values 0–35 keep whatever sprite and color the background already
          // has.
          if ((int)Common.constellationToStart >= 36)
          {
              // Resources.Load returns null when no sprite of that name exists under a Resources
              // folder, and the image is then left with no sprite.
              UniverseBackground.sprite = Resources.Load<Sprite>("Backgrounds/nebula2");
              // All three backgrounds are drawn at half alpha with no tint.
              UniverseBackground.color = new Color(1f,1f,1f,.5f);
          }

          // This is not an else, so for 72 and above both blocks run: nebula2 is loaded and then
          // replaced. For example, 80 ends as gigantes, 40 as nebula2, and 20 is left unchanged.
          if ((int)Common.constellationToStart >= 72)
          {
              // The color written here is the same half-alpha white as in the block above. For
              // values of 72 and up, only the sprite ends up different from what the first block
              // set.
              UniverseBackground.sprite = Resources.Load<Sprite>("Backgrounds/gigantes");
              UniverseBackground.color = new Color(1f, 1f, 1f, .5f);
          }

		  // A negative value cannot meet either threshold above, so this block never overlaps with
		  // them.
		  if ((int)Common.constellationToStart < 0)
		    {
		      // C# numbers enum members from 0 upward unless a value is given. This branch is
		      // therefore reached only by a member declared with an explicit negative value, or by
		      // casting a negative int to Common.Constellation.
		      UniverseBackground.sprite = Resources.Load<Sprite>("Backgrounds/nebula3");
		      UniverseBackground.color = new Color(1f,1f,1f,.5f);
		    }

        // Each case adds the index-0 system first with true as the third argument and stores it in
        // solarSystem. The other systems use indexes 1–3 in that order with true as the fourth
        // argument. BlackHoleRotates is only ever set to true in this method, so a case that does
        // not set it keeps whatever value the field already had.
        switch (Common.constellationToStart){
          // Tree
          case Common.Constellation.TREE:        
            // TREE places three systems with 2, 3 and 3 suns, eight in all. The index-0 system at
            // (1.75, 3) has its suns at (0, 5) and (-2, 3), both at or above its own height.
            solarSystem = AddSolarSystem(0, new Vector2(1.75f, 3f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,5),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,3),false);

            // -1.5f - 1.25f is a constant expression that folds to -2.75f. The index-1 system at
            // (4, -2.75) and its first sun at (-4, -2.75) therefore mirror each other across x =
            // 0, as do the next two suns at (3, 0) and (-3, 0).
            s2 = AddSolarSystem(1, new Vector2(4f, -1.5f - 1.25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4f, -1.5f - 1.25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3f, 0), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3f, 0), false);

            // Index 2 repeats the mirrored pattern lower down: system (1, -5) against sun (-1,
            // -5). Its other two suns, (1, -2.75) and (-1, -2.75), reuse the folded -2.75 from
            // index 1.
            s3 = AddSolarSystem(2, new Vector2(1f, -5), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1f, -5), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1f, -1.5f - 1.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1f, -1.5f - 1.25f), false);

            // This is set after the systems are added, as in most cases below.
            BlackHoleRotates = true;

            break;
            
          // Snowman
          case Common.Constellation.SNOWMAN:
            // All three SNOWMAN systems sit on x = 0, at y = 5, -0.75 and -5.75. Every sun either
            // has a partner with the opposite x or lies on the axis: (±1, 3.75) with (0, 3), then
            // (±2.5, 0) and (±1.75, 2), then (±4, -5) and (±3, -1.75). That gives 3 + 4 + 4 = 11
            // suns.
            solarSystem = AddSolarSystem(0, new Vector2(0f, 5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1f, 3.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0f, 3f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 3.75f), false);

            s2 = AddSolarSystem(1, new Vector2(0f, -0.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f,0f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f,0f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f,2f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f,2f), false);   

            s3 = AddSolarSystem(2, new Vector2(0f, -5.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4,-5), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4,-5), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3,-1.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3,-1.75f), false);

            BlackHoleRotates = true;

            break;

          // Snowflake
          case Common.Constellation.SNOWFLAKE:
            // The index-0 system and its three suns lie 5.25 from the origin in the four axis
            // directions: (-5.25, 0), (0, -5.25), (5.25, 0) and (0, 5.25).
            solarSystem = AddSolarSystem(0, new Vector2(-5.25f, 0f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -5.25f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.25f, 0f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 5.25f), false);

            // Index 1 and its suns are the four corners (±4, ±4) of a square centred on the
            // origin, and the system takes the (-4, 4) corner.
            s2 = AddSolarSystem(1, new Vector2(-4f, 4), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, -4), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4,-4), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4,4), false);   

            // Index 2 repeats the axis pattern of index 0 at radius 3: the system at (-3, 0) and
            // suns at (3, 0) and (0, ±3).
            s3 = AddSolarSystem(2, new Vector2(-3, 0f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3f, 0), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 3), false);

            // Index 3 mixes 2 and 2.25 in its coordinates. Its four points (-2.25, ±2), (2, -2.25)
            // and (2.25, 2) lie near a square centred on the origin but not exactly on one.
            // SNOWFLAKE totals 3 + 3 + 3 + 3 = 12 suns.
            s4 = AddSolarSystem(3, new Vector2(-2.25f, 2), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -2), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2,-2.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f,2), false);   

            // SNOWFLAKE is the first case in the switch to call AddMagnetar. It passes the same
            // (0, 0) and 60f as the snapshot extra, so a snapshot run of this level makes two
            // AddMagnetar calls with identical arguments.
            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;

            break;
    
          //Bell
          case Common.Constellation.BELL:
            // BELL places four systems: index 0 at (0, 5) with mirrored suns at (±1.75, 4), then
            // three suns each for indexes 1–3, eleven in all. Every case from here down to
            // TUTORIAL sets no magnetar beyond those written out.
            solarSystem = AddSolarSystem(0, new Vector2(0, 5), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, 4), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, 4), false);   


            // The second sun of index 1, at (-4, -1.75), mirrors its system at (4, -1.75) across x
            // = 0. The other two suns, (3, 0.75) and (-3, 1), sit on opposite sides of the axis.
            s2 = AddSolarSystem(1, new Vector2(4, -1.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 0.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, -1.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 1f), false);   

            // Index 2 ends the same way: its last sun at (-2, -3.25) mirrors the system at (2,
            // -3.25).
            s3 = AddSolarSystem(2, new Vector2(2, -3.25f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, -3f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -2.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -3.25f), false);   

             // Index 3 starts at (0.25, -4.75), and its first sun takes the negated x at (-0.25,
             // -4.75). Its other two suns are at y = -3.5.
             s4 = AddSolarSystem(3, new Vector2(0.25f, -4.75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-0.25f, -4.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0.255f, -3.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-0.25f, -3.5f), false);   

            // BELL closes with the same pair of steps as SNOWFLAKE: the origin magnetar with 60f,
            // then BlackHoleRotates = true.
            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;
              
          // Tutorial
          case Common.Constellation.TUTORIAL:
			// Init assigns Common.isTutorial only here, and only to true. A later Init for another
			// level does not clear it by itself.
			Common.isTutorial = true;
            // The setup button is hidden and the close-tutorial button shown in the same step, so
            // only one of the two is visible during the tutorial.
            buttonSetup.gameObject.SetActive(false);
			// SetActive acts on the buttons' whole GameObjects, not just their button components,
			// so any children of those objects are hidden or shown with them.
			buttonCloseTutorial.gameObject.SetActive(true);

            // Only one system is placed, with two suns mirrored at (±2, -3), and no checks other
            // than the common ones below.
            solarSystem = AddSolarSystem(0, new Vector2(0, -1), true, false, false, false, false,false);
            // The system at (0, -1) sits two units above its suns' line, y = -3. Each sun is √(2²
            // + 2²) ≈ 2.83 from it. TUTORIAL adds no magnetar and does not set BlackHoleRotates.
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-3),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,-3),false);
            
            // The panel is shown after the system exists, so the tutorial appears over a built
            // level.
            PanelTutorial.SetActive(true);
            break;
            
          // Aries
          case Common.Constellation.ARIES:
            // Every case from ARIES through HYDRA places only systems and suns, with no magnetar,
            // no AddEinsteinRosen call and no BlackHoleRotates assignment. ARIES adds no suns at
            // all, so indexes 1–3 are not stored and s2–s4 stay null. Its systems climb from (-3,
            // -4) through (-1, 2) and (1, 4) to (3, 3).
            solarSystem = AddSolarSystem(0, new Vector2(-3, -4), true, false, false, false, false,false);
            AddSolarSystem(1, new Vector2(-1, 2), false, true, false, false, false,false);
            AddSolarSystem(2, new Vector2(1,4), false, true, false, false, false,false);
            AddSolarSystem(3, new Vector2(3,3), false, true, false, false, false,false);
            break;

          // Taurus
          case Common.Constellation.TAURUS:
            // TAURUS gives each of its four systems exactly one sun, four in all. The index-1
            // system at (-9, -2) is the furthest left, and its sun at (-8, 1) lies up and to the
            // right of it.
            solarSystem = AddSolarSystem(0, new Vector2(-1, -2), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,-1),false);

            s2 = AddSolarSystem(1, new Vector2(-9, -2), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-8,1),false);
            s3 = AddSolarSystem(2, new Vector2(-4, 0), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,3),false);

            // Index 3 is stored in gs4 here instead of s4, so s4 stays null for TAURUS. Because
            // the switch sections share one declaration space, the name gs4 is reserved for the
            // whole switch.
            GameObject gs4 = AddSolarSystem(3, new Vector2(4,-3), false, true, false, false, false,false);
            gs4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(8f, -4), false);
            break;

          // gemini
          case Common.Constellation.GEMINI:
            // GEMINI is symmetric across x = 0. Index 2 at (4, 4) with suns (5, 1) and (2, 1) is
            // index 0 with x negated. Index 3 at (5, -1) with suns (7, -4) and (3, -4) mirrors
            // index 1 at (-5, -1) in the same way. That makes eight suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(-4,4), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,1),false);
            
            s2 = AddSolarSystem(1, new Vector2(-5,-1), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7,-4),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,-4),false);
           
            s3 = AddSolarSystem(2, new Vector2(4, 4), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 1), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 1), false);

            // gs3 holds index 3 while s3 holds index 2.
            GameObject gs3 = AddSolarSystem(3, new Vector2(5, -1), false, true, false, false, false, false);
            gs3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7, -4), false);
            gs3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -4), false);
            break;

          // Cancer
          case Common.Constellation.CANCER:
            // CANCER gives a sun only to the index-0 system, at (0, -1), two units straight below
            // the system at (0, 1). Indexes 1–3 get no suns, and their results are not stored.
            solarSystem = AddSolarSystem(0, new Vector2(0, 1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,-1),false);

            AddSolarSystem(1, new Vector2(-2, 4), false, true, false, false, false,false);
            AddSolarSystem(2, new Vector2(-2, -4), false, true, false, false, false, false);
            AddSolarSystem(3, new Vector2(4, -4), false, true, false, false, false,false);
            break;

          // Leo
          case Common.Constellation.LEO:
            // LEO stops at index 2, with two suns on each of its three systems, six in all. Index
            // 2 at (3, 3) has both suns further right, at (5, 4) and (6, 3).
            solarSystem = AddSolarSystem(0, new Vector2(-6, -1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,-2),false);

            s2 = AddSolarSystem(1, new Vector2(4, -3), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,-1),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,1),false);

            s3 = AddSolarSystem(2, new Vector2(3, 3), false, true, false, false, false, false);
			s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,4),false);
			s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,3),false);
            break;

          // Virgo
          case Common.Constellation.VIRGO:
            // VIRGO gives index 0 one sun and indexes 1–3 two each, seven in all. Index 1 at (-6,
            // -2) and index 3 at (-6, 1) share x = -6.
            solarSystem = AddSolarSystem(0, new Vector2(3, 2), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,4),false);
            
            s2 = AddSolarSystem(1, new Vector2(-6, -2), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,-2),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-3),false);

            s3 = AddSolarSystem(2, new Vector2(1, -2), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4, -1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,-1),false);

            s4 = AddSolarSystem(3, new Vector2(-6, 1), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 1), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 0), false);
            break;

          // Libra
          case Common.Constellation.LIBRA:
            // LIBRA places three systems with one sun each, three suns in all, and leaves s4 null.
            // Index 0's sun at (3, 2) is five units above its system at (2, -3), in y.
            solarSystem = AddSolarSystem(0, new Vector2(2, -3), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,2),false);
            
            s2 = AddSolarSystem(1, new Vector2(0, 4), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,2),false);
			
            s3 = AddSolarSystem(2, new Vector2(-1, -3), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-5),false);
            break;

          // Scorpio
          case Common.Constellation.SCORPIO:
            // SCORPIO gives two suns to each of its four systems, eight in all. Index 3 at (7, 2)
            // lies far to the right of the others, with both its suns at x = 5.
            solarSystem = AddSolarSystem(0, new Vector2(0, -3), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-4),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,-3),false);
            
            s2 = AddSolarSystem(1, new Vector2(-4, -1), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,-2),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,0),false);

            s3 = AddSolarSystem(2, new Vector2(1, -1), false, true, false, false, false,false);
			s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,1),false);
			s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,2),false);

            s4= AddSolarSystem(3, new Vector2(7, 2), false, true, false, false, false,false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,1),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,4),false);
            break;

          // Capricorn
          case Common.Constellation.CAPRICORN:
            // CAPRICORN gives 1, 1, 2 and 2 suns across indexes 0–3, six in all. The index-0
            // system at (-7, 2.5) is the leftmost point of this layout.
            solarSystem = AddSolarSystem(0, new Vector2(-7, 2.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,2),false);
            
            s2 = AddSolarSystem(1, new Vector2(-3, 2), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,1),false);

            s3 = AddSolarSystem(2, new Vector2(-5, -2), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,-4),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,-3),false);

            s4= AddSolarSystem(3, new Vector2(4.5f, -1), false, true, false, false, false,false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5.5f,1),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,4),false);
            break;

          // Aquarius
          case Common.Constellation.AQUARIUS:
            // AQUARIUS gives each system two suns, eight in all. Index 0 sits far left at (-7, 1),
            // while its suns at (0, 1) and (1, -1) are 7 and about 8.2 units away.
            solarSystem = AddSolarSystem(0, new Vector2(-7, 1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,-1),false);
            
            s2 = AddSolarSystem(1, new Vector2(-5, -3), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,-1),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,1),false);

            s3 = AddSolarSystem(2, new Vector2(-3.5f, 2.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,3),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,2),false);

            s4= AddSolarSystem(3, new Vector2(0.5f, 3), false, true, false, false, false,false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,2),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,1),false);
            break;

          // Pisces
          case Common.Constellation.PISCES:
            // PISCES gives 1, 3, 3 and 3 suns, ten in all. The index-1 system at (7.5, -2.5) is
            // the only system right of x = 0, and all its suns, (8, 0), (6, -1) and (4, -1), stay
            // there too.
            solarSystem = AddSolarSystem(0, new Vector2(-8, -5), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6f,-4.5f),false);

            s2 = AddSolarSystem(1, new Vector2(7.5f, -2.5f), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(8,0),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-1),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,-1),false);

            s3 = AddSolarSystem(2, new Vector2(-2.5f, -3.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-2),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7.5f,-3),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,-1),false);

            s4= AddSolarSystem(3, new Vector2(-5.5f, 0.5f), false, true, false, false, false,false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,2.5f),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,3.5f),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,5),false);
            break;

          // Sagittarius
          case Common.Constellation.SAGITTARIUS:
            // SAGITTARIUS is the first layout with three suns on every system, twelve in all. The
            // index-0 system at (1, 0) has its suns within about 2.55 units, at (0, 1), (-1.5,
            // 0.5) and (-0.5, -1).
            solarSystem = AddSolarSystem(0, new Vector2(1, 0), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1.5f,0.5f),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,-1),false);
            
            s2 = AddSolarSystem(1, new Vector2(-2.5f, -5), false, true, false, false, false,false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,-3.5f),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,-2.5f),false);
			s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,-4.5f),false);

            s3 = AddSolarSystem(2, new Vector2(-0.5f, 2.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2.5f,2.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,3.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,5),false);

            s4= AddSolarSystem(3, new Vector2(4, -1), false, true, false, false, false,false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,2),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-1.5f),false);
			s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,-4),false);
            break;

          // Andromeda
          case Common.Constellation.ANDROMEDA:
            // ANDROMEDA gives 2, 3, 3 and 3 suns, eleven in all. Its index 0 shares the position
            // (0, -1) with the index-0 systems of TUTORIAL, CIGNUS and ORION, though their suns
            // differ.
            solarSystem = AddSolarSystem(0, new Vector2(0, -1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,2),false);
            
            s2 = AddSolarSystem(1, new Vector2(-1, 4), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,4),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,1),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,1),false);

            s3 = AddSolarSystem(2, new Vector2(4, 1), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,3),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,4),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,4),false);

            s4 = AddSolarSystem(3, new Vector2(3, -1), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,-2),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-3),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,-5),false);
            break;

          // Cygnus
          case Common.Constellation.CIGNUS:
            // The enum member is spelled CIGNUS, and the analytics label comes from the enum name,
            // so this level is reported as CIGNUS. Suns go 2, 3, 2, 2, nine in all. Index 1 at (3,
            // -5) has suns spread from (-5, -3) to (3, 5).
            solarSystem = AddSolarSystem(0, new Vector2(0, -1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,-2),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,-3.5f),false);
            
            s2 = AddSolarSystem(1, new Vector2(3, -5), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,-3),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,2),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,5),false);

            s3 = AddSolarSystem(2, new Vector2(-3, -2), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,0),false);

            s4 = AddSolarSystem(3, new Vector2(2, 4), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1.5f,2),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,1),false);
            break;

          // Lupus
          case Common.Constellation.LUPUS:
            // LUPUS gives 1, 3, 3 and 2 suns, nine in all. Its four systems all lie between x =
            // -3.5 and 1 and between y = -0.5 and 3.
            solarSystem = AddSolarSystem(0, new Vector2(-3.5f, 3), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,3.5f),false);
            
            s2 = AddSolarSystem(1, new Vector2(0, 2), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,2),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,5),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,3.5f),false);

            s3 = AddSolarSystem(2, new Vector2(1, 1.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3.5f,-1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2.5f,0.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,-2),false);

            s4 = AddSolarSystem(3, new Vector2(-0.5f, -0.5f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1f,-2.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0.5f,-5),false);
            break;

          // Cetus
          case Common.Constellation.CETUS:
            // CETUS gives 2, 3, 2 and 3 suns, ten in all. Index 0's second sun at (-1.5, -9) lies
            // about 8 units below its system at (-1, -1).
            solarSystem = AddSolarSystem(0, new Vector2(-1, -1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,-3),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1.5f,-9),false);
            
            s2 = AddSolarSystem(1, new Vector2(1.5f, 0f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2.5f,-1),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,-3.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-1),false);

            s3 = AddSolarSystem(2, new Vector2(-2.5f, 1f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4,2),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4.5f,3),false);

            s4 = AddSolarSystem(3, new Vector2(-3, 4.5f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4.5f,5.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,4.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,3),false);
            break;

          // Canis
          case Common.Constellation.CANIS:
            // CANIS gives 1, 3, 3 and 2 suns, nine in all. Index 0's only sun at (-0.5, -1) is
            // √(1² + 0.5²) ≈ 1.12 units from its system at (0.5, -1.5).
            solarSystem = AddSolarSystem(0, new Vector2(0.5f, -1.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,-1),false);
            
            s2 = AddSolarSystem(1, new Vector2(-1, -3), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,-5),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2.5f,-3.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0.5f,-4.5f),false);

            s3 = AddSolarSystem(2, new Vector2(1.5f, 2.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3.5f,-1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,2),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2.5f,1.5f),false);

            s4 = AddSolarSystem(3, new Vector2(-0.5f, 2), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,3),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,5),false);
            break;

          // Orion
          case Common.Constellation.ORION:
            // ORION gives 2, 3, 2 and 3 suns, ten in all. Index 0 at (0, -1) has suns at (1, -0.5)
            // and (-1, -1.5), at offsets (1, 0.5) and (-1, -0.5). They are therefore opposite each
            // other through the system, each √1.25 ≈ 1.12 away.
            solarSystem = AddSolarSystem(0, new Vector2(0, -1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,-0.5f),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-1.5f),false);
            
            s2 = AddSolarSystem(1, new Vector2(-1, -5.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,-4.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3.5f,-1),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,1),false);

            s3 = AddSolarSystem(2, new Vector2(1.5f, 0.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0.5f,2),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3.5f,2),false);

            s4 = AddSolarSystem(3, new Vector2(-2.5f, 1f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,2),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,3.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2.5f,5),false);

            break;

          // Centaurus
          case Common.Constellation.CENTAURUS:
            // CENTAURUS gives 1, 3, 2 and 3 suns, nine in all. Index 0 at (-2, 1) has its one sun
            // two units straight above, at (-2, 3).
            solarSystem = AddSolarSystem(0, new Vector2(-2, 1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,3),false);

            s2 = AddSolarSystem(1, new Vector2(-7, 1), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,2),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,5),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,5.5f),false);

            s3 = AddSolarSystem(2, new Vector2(-0.5f, -1), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-4),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,-5),false);

            s4 = AddSolarSystem(3, new Vector2(3, 1), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,0),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7.5f,-2),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-5),false);

            break;

          // Ursa
          case Common.Constellation.URSA:
            // URSA gives 2, 3, 3 and 2 suns, ten in all. Indexes 0 and 1 sit on the right at (6,
            // 1.5) and (4.5, 2.5), and indexes 2 and 3 on the left at (-5.5, -1) and (-6, 1).
            solarSystem = AddSolarSystem(0, new Vector2(6f, 1.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,0),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7.5f,-1.5f),false);

            s2 = AddSolarSystem(1, new Vector2(4.5f, 2.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2.5f,2.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,4),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,4),false);

            s3 = AddSolarSystem(2, new Vector2(-5.5f, -1), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7,-2.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,-4.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5.5f,-5),false);

            s4 = AddSolarSystem(3, new Vector2(-6, 1), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,3),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7.5f,5),false);
            break;

          // Pegasus
          case Common.Constellation.PEGASUS:
            // PEGASUS gives 1, 3, 3 and 3 suns, ten in all. Index 0 at (-5.5, 3.5) has its single
            // sun at (-6, -2), 5.5 units lower and half a unit to the left.
            solarSystem = AddSolarSystem(0, new Vector2(-5.5f, 3.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,-2),false);

            s2 = AddSolarSystem(1, new Vector2(-0.5f, -2), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,3),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,3.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3.5f,5),false);

            s3 = AddSolarSystem(2, new Vector2(0, 2), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,2f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,2.5f),false);

            s4 = AddSolarSystem(3, new Vector2(1, -2.5f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,-3.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,-4.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6.5f,-3),false);
            break;

          // Draco
          case Common.Constellation.DRACO:
            // DRACO gives 2, 3, 3 and 3 suns, eleven in all. Index 0's sun at (-9, -3.5) and index
            // 3's sun at (9, 4) sit at x = ±9, the two horizontal ends of the layout.
            solarSystem = AddSolarSystem(0, new Vector2(-4.5f, 1.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7,-2),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-9,-3.5f),false);
            
            s2 = AddSolarSystem(1, new Vector2(-1, 4), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,4),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(2,3),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,0.5f),false);

            s3 = AddSolarSystem(2, new Vector2(3.5f, -3.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,-5),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-5),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6.5f,-3.5f),false);

            s4 = AddSolarSystem(3, new Vector2(7, 2.5f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,3.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,4.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(9,4),false);
            break;

          // Hercules
          case Common.Constellation.HERCULES:
            // HERCULES gives three suns to each of its four systems, twelve in all, the same count
            // as SAGITTARIUS.
            solarSystem = AddSolarSystem(0, new Vector2(1.5f, 2), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,2),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-0.5f),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-1),false);

            s2 = AddSolarSystem(1, new Vector2(0, 4.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,4),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,4.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,5),false);

            s3 = AddSolarSystem(2, new Vector2(2.5f, 0), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3.5f,2.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,0.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5.5f,-3.5f),false);

            s4 = AddSolarSystem(3, new Vector2(1.5f, -2), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1.5f,-5),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-3),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,-3),false);

            break;

          // Hydra
          case Common.Constellation.HYDRA:
            // HYDRA gives index 3 at (6.5, 4) four suns: (8, 4), (7.5, 3), (8.5, 2.5) and (9,
            // 3.5). With 2, 3 and 3 on the other systems, that makes twelve suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(-6, -1), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7,-1.5f),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-9,-3),false);
            
            s2 = AddSolarSystem(1, new Vector2(2, 0), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,-3),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1.5f,-3.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,-0.5f),false);

            s3 = AddSolarSystem(2, new Vector2(3.5f, 1), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,0.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5.5f,3),false);

            s4 = AddSolarSystem(3, new Vector2(6.5f, 4), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(8,4),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7.5f,3),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(8.5f,2.5f),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(9f,3.5f),false);
            break;
    
          // Columba
          case Common.Constellation.COLUMBA:
            // COLUMBA places three systems with two suns each, six in all. It is the first case
            // after the ARIES-to-HYDRA run to set BlackHoleRotates again.
            solarSystem = AddSolarSystem(0, new Vector2(0.5f, 2.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,4),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,3),false);
            
            s2 = AddSolarSystem(1, new Vector2(-1.5f, -5), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,-1.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,1),false);

            s3 = AddSolarSystem(2, new Vector2(-4, 4), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6.5f,5),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,3),false);
            BlackHoleRotates = true;

            break;
    
          // Phoenix
          case Common.Constellation.PHOENIX:
            // PHOENIX gives 2, 3 and 2 suns over three systems, seven in all. Index 1 at (1, 4.5)
            // has one sun as far off as (-3.5, -3.5), about 9.2 units away.
            solarSystem = AddSolarSystem(0, new Vector2(3, -3), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,3),false);
            
            s2 = AddSolarSystem(1, new Vector2(1, 4.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,-3.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-5),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,2),false);

            s3 = AddSolarSystem(2, new Vector2(-6, 0), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,4),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,2),false);

            BlackHoleRotates = true;

            break;

          // Camel
          case Common.Constellation.CAMEL:
            // CAMEL gives 2, 3 and 3 suns over three systems, eight in all. Index 1's third sun
            // sits exactly at the origin, (0, 0).
            solarSystem = AddSolarSystem(0, new Vector2(2.5f, 0.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,-1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,-2),false);
            
            s2 = AddSolarSystem(1, new Vector2(1.5f, 3), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0.5f,-5),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,-2.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0,0),false);

            s3 = AddSolarSystem(2, new Vector2(-4, 2.5f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1.5f,2),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,1),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,5),false);

            BlackHoleRotates = true;

            break;
            
          // Grus
          case Common.Constellation.GRUS:
            // GRUS gives 2, 3, 2 and 2 suns, nine in all. Index 0 at (-6, -4.5) and index 3 at (7,
            // 4.5) sit at opposite corners of the layout.
            solarSystem = AddSolarSystem(0, new Vector2(-6, -4.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5,-4),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,-1),false);
            
            s2 = AddSolarSystem(1, new Vector2(-3, 2.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-0.5f,2),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,3),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6.5f,1.5f),false);

            s3 = AddSolarSystem(2, new Vector2(2.5f, 0), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(0.5f,0),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1.5f,-2),false);


            s4 = AddSolarSystem(3, new Vector2(7, 4.5f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5.5f,4),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,3.5f),false);
        
            BlackHoleRotates = true;

            break;


          // Hydrus
          case Common.Constellation.HYDRUS:
            // HYDRUS gives two suns to each of its four systems, eight in all. Index 2 at (4, 2)
            // has both suns above it and to the left, at (1, 3) and (3, 5).
            solarSystem = AddSolarSystem(0, new Vector2(0f, -4), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1f,1),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,0.5f),false);
            
            s2 = AddSolarSystem(1, new Vector2(-4f, -4.3f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6,-4.5f),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3.5f,-1.8f),false);

            s3 = AddSolarSystem(2, new Vector2(4, 2), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1,3f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,5),false);


            s4 = AddSolarSystem(3, new Vector2(3, -3.8f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,-1),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,-3.5f),false);
            BlackHoleRotates = true;
            break;

          // Coma
          case Common.Constellation.COMA:
            // COMA gives 1, 1 and 3 suns over three systems, five in all. Index 2's suns step down
            // and to the left, from (-5.8, 0) through (-6.5, -2) to (-7, -4).
            solarSystem = AddSolarSystem(0, new Vector2(-4, 4), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-3,4),false);
            
            s2 = AddSolarSystem(1, new Vector2(1, 3.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(5,3),false);

            s3 = AddSolarSystem(2, new Vector2(-5, 2), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-5.8f,0),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-6.5f,-2),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7,-4),false);
            BlackHoleRotates = true;
            break;

          // Lynx
          case Common.Constellation.LYNX:
            // LYNX gives 2, 3 and 3 suns over three systems, eight in all. Index 2 at (6, 3.3) is
            // the only system right of x = 0.
            solarSystem = AddSolarSystem(0, new Vector2(-5, -1.5f), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7,-3),false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7.56f,-4.5f),false);
            
            s2 = AddSolarSystem(1, new Vector2(0, -0.5f), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(1.5f,0),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-1,-1),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2.5f,-1.5f),false);

            s3 = AddSolarSystem(2, new Vector2(6, 3.3f), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7.5f,3),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4.5f,3.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,2),false);
            
            BlackHoleRotates = true;

            break;

          // Pavo
          case Common.Constellation.PAVO:
            // PAVO gives 1, 2, 2 and 2 suns, seven in all. Index 1 at (3.5, 3) and index 2 at
            // (-5.5, 5) sit high on the field, yet all their suns lie below y = 0.
            solarSystem = AddSolarSystem(0, new Vector2(0, -5), true, false, false, false, false,false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-2,-1),false);

            s2 = AddSolarSystem(1, new Vector2(3.5f, 3), false, true, false, false, false,false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(4,-4),false);
            s2.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(3,-1),false);
            
            s3 = AddSolarSystem(2, new Vector2(-5.5f, 5), false, true, false, false, false,false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-7.5f,-2.5f),false);
            s3.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(-4.5f,-1.5f),false);

            s4 = AddSolarSystem(3, new Vector2(8, 0f), false, true, false, false, false,false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(7,1),false);
            s4.GetComponent<SolarSystem>().AddSun(false,true,new Vector2(6,3),false);

            BlackHoleRotates = true;

            break;
    
          // Volans
          case Common.Constellation.VOLANS:
            // VOLANS gives two suns to each of its four systems, eight in all. Index 0 at (3.5,
            // -5.5) has suns climbing up and to the left through (1.3, -2) to (-0.5, 1).
            solarSystem = AddSolarSystem(0, new Vector2(3.5f, -5.5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.3f, -2), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.5f, 1), false);

            s2 = AddSolarSystem(1, new Vector2(-3.5f, 4.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, 4f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-9, 3), false);

            s3 = AddSolarSystem(2, new Vector2(0, 4), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.5f, 2), false);

            s4 = AddSolarSystem(3, new Vector2(8, -2.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, -4), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(8, 0), false);
            BlackHoleRotates = true;
            break;
            
          // Sculptor 
          case Common.Constellation.SCULPTOR:
            // SCULPTOR gives 2, 3 and 2 suns over three systems, seven in all. Index 1 at (0.5,
            // 3.5) has a sun as far left as (-9.5, 0), ten units away in x.
            solarSystem = AddSolarSystem(0, new Vector2(3.5f, 2.5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, .5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -1), false);

            s2 = AddSolarSystem(1, new Vector2(.5f, 3.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-9.5f, 0), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 2.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 4), false);

            s3 = AddSolarSystem(2, new Vector2(7, -5), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(9f, -.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 4.5f), false);
            BlackHoleRotates = true;
            break;
              
          // Monoceros
          case Common.Constellation.MONOCEROS:
            // MONOCEROS gives 2, 3 and 3 suns over three systems, eight in all. Index 0 at (1.5,
            // 0) keeps its suns close to the origin, at (-1, 0) and (0, 1).
            solarSystem = AddSolarSystem(0, new Vector2(1.5f, 0f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 0), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 1), false);

            s2 = AddSolarSystem(1, new Vector2(-2, -1.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, -3.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, .5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7, -.5f), false);

            s3 = AddSolarSystem(2, new Vector2(7, -1.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.5f, -2), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, 4), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, 2.5f), false);
            BlackHoleRotates = true;
            break;

          // Vulpecula
          case Common.Constellation.VULPECULA:
            // VULPECULA gives two suns to each of its four systems, eight in all. Index 1 at (-8,
            // 1) has both suns to its right, at (-5.5, 0.3) and (-2, -0.4).
            solarSystem = AddSolarSystem(0, new Vector2(0, -.75f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, -1.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, 0), false);

            s2 = AddSolarSystem(1, new Vector2(-8, 1), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.5f, .3f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -.4f), false);

            s3 = AddSolarSystem(2, new Vector2(-3, 3), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, 5), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.5f, 1.3f), false);

            s4 = AddSolarSystem(3, new Vector2(5, -1.8f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(8, -5), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7, -2), false);
            BlackHoleRotates = true;
            break;
              
          
          // Locis
          case Common.Constellation.LOCIS:
            // LOCIS gives 2, 3, 2 and 3 suns, ten in all, and is the first case in the switch to
            // call AddEinsteinRosen. It adds no magnetar and does not set BlackHoleRotates.
            solarSystem = AddSolarSystem(0, new Vector2(-7, 4), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, 3), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7, 1), false);

            s2 = AddSolarSystem(1, new Vector2(3, 4), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 0), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7, 3), false);

            s3 = AddSolarSystem(2, new Vector2(-7, -2), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -3), false);

            s4 = AddSolarSystem(3, new Vector2(1, -1), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -2), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, -1), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, -3), false);

            // This two-argument form is used from LOCIS through TESTUDO, and again by RINOCEROTIS,
            // ARATRUM, ARCHIPENDOLO and TEMPUS. Every case from RADIUM on uses the four-argument
            // form, which takes two Vector2 positions and two floats.
            AddEinsteinRosen(4,3);

            break;

            // Spiralis
          case Common.Constellation.SPIRALIS:
            // SPIRALIS turns each system a quarter turn clockwise about the origin, (x, y) → (y,
            // -x), to get the next one. Index 0 at (1, 1) with suns (2, 2.5), (3.5, 3.5) and (5.5,
            // 4) becomes index 1 at (1, -1) with (2.5, -2), (3.5, -3.5) and (4, -5.5). The same
            // turn gives index 2 at (-1, -1) and index 3 at (-1, 1), twelve suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(1, 1), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 2.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, 3.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.5f, 4), false);

            s2 = AddSolarSystem(1, new Vector2(1, -1), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, -2), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, -3.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, -5.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-1, -1), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -2.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, -3.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.5f, -4), false);

            s4 = AddSolarSystem(3, new Vector2(-1, 1), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, 2), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 3.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 5.5f), false);

            // These are the same (4, 3) arguments as in LOCIS, and ARCUM, AQUILA and ARCHIPENDOLO
            // pass them too.
            AddEinsteinRosen(4, 3);

            break;

            // Oculus
          case Common.Constellation.OCULUS:
            // OCULUS gives 2, 3, 2 and 2 suns, nine in all, and puts index 0 exactly at the
            // origin. Its AddEinsteinRosen arguments, (7, 4), appear in no other case.
            solarSystem = AddSolarSystem(0, new Vector2(0, 0), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -2.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, -1.5f), false);

            s2 = AddSolarSystem(1, new Vector2(-6, 0), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -1.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -2.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -3), false);

            s3 = AddSolarSystem(2, new Vector2(5, 1.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 2.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, 0), false);

            s4 = AddSolarSystem(3, new Vector2(0, 3), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 2.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 1.5f), false);

            AddEinsteinRosen(7, 4);

            break;

            // Suillo
          case Common.Constellation.SUILLO:
            // SUILLO gives 2, 3, 3 and 3 suns, eleven in all, spreading each system's suns across
            // the field. For example, index 0 at (-4, 3) has suns at (4, 1) and (-1, -3). Its
            // AddEinsteinRosen(8, 5) matches TESTUDO's values.
            solarSystem = AddSolarSystem(0, new Vector2(-4, 3), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 1), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -3), false);

            s2 = AddSolarSystem(1, new Vector2(1, -2), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, -1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, -3), false);

            s3 = AddSolarSystem(2, new Vector2(-2, -1), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, -2), false);
			s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7, 4), false);

            s4 = AddSolarSystem(3, new Vector2(-5, -4), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, 3), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, 1.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -4), false);

            AddEinsteinRosen(8, 5);
            break;

            // Botrus
          case Common.Constellation.BOTRUS:
            // BOTRUS is symmetric across x = 0. Index 2 at (2, 0) with suns (3, 1.5), (2, 3) and
            // (4, 3) mirrors index 3 at (-2, 0) with (-3, 1.5), (-2, 3) and (-4, 3). Index 0's
            // suns at (±1, -1.5) and index 1's at (±1, 1.5) and (0, 3) sit on or about the axis,
            // ten suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(0, -3), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -1.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, -1.5f), false);

            // The index-1 system sits exactly at the origin. Its three suns form a triangle above
            // it, with the apex at (0, 3).
            s2 = AddSolarSystem(1, new Vector2(0, 0), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, 1.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 1.5f), false);

            s3 = AddSolarSystem(2, new Vector2(2, 0), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 1.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 3), false);

            s4 = AddSolarSystem(3, new Vector2(-2, 0), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 1.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 3), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 3), false);

            AddEinsteinRosen(4, 4);
            break;

            // Ramus
          case Common.Constellation.RAMUS:
            // RAMUS stacks index 0 and its two suns on x = 0, at y = -2, -3.5 and -5. Indexes 1–3
            // pair their points as (±1.5, 0.5), as (±2.5, 2) with (±4.5, 3), and as (±1, 3) with
            // (±2, 4.5). The whole layout is therefore symmetric across x = 0, with ten suns in
            // all.
            solarSystem = AddSolarSystem(0, new Vector2(0, -2), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -3.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -5), false);

            s2 = AddSolarSystem(1, new Vector2(0, -0.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.5f, 0.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, 0.5f), false);

            s3 = AddSolarSystem(2, new Vector2(2.5f, 2), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, 2), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.5f, 3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.5f, 3), false);

            s4 = AddSolarSystem(3, new Vector2(-1, 3), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, 3), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 4.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 4.5f), false);

            AddEinsteinRosen(2, 5);
            break;

            // Amphora
          case Common.Constellation.AMPHORA:
            // AMPHORA is symmetric across x = 0. Index 0's suns are at (±1.5, -3) and index 1's at
            // (±1.5, 3.5) around its system at (0, 3.5). Index 3 at (-2, -0.5), with suns (-3,
            // 2.5) and (-3, 1), mirrors index 2. That makes eight suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(0, -5), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, -3), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.5f, -3f), false);

            s2 = AddSolarSystem(1, new Vector2(0, 3.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.5f, 3.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, 3.5f), false);

            s3 = AddSolarSystem(2, new Vector2(2, -0.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 2.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 1), false);

            s4 = AddSolarSystem(3, new Vector2(-2, -0.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 2.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 1f), false);

            AddEinsteinRosen(4, 5);
            break;

            // Arcum
          case Common.Constellation.ARCUM:            
            // ARCUM gives 2, 3, 3 and 1 suns, nine in all. Index 2 at (4, 4.5) has suns running
            // down and to the left, through (2.5, 3) and (2, 1.5) to (0.5, -0.5).
            solarSystem = AddSolarSystem(0, new Vector2(-.5f, .5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, -1.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.5f, -.5f), false);

            s2 = AddSolarSystem(1, new Vector2(-5, -4), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -2.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.5f, -1.5f), false);

            s3 = AddSolarSystem(2, new Vector2(4f, 4.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.5f, -.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 1.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, 3), false);

            s4 = AddSolarSystem(3, new Vector2(.5f, 1.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, 2.5f), false);

            AddEinsteinRosen(4, 3);
            break;

            // Aquila
          case Common.Constellation.AQUILA:
            // In AQUILA, indexes 1 and 2 mirror across x = 0, with system and sun roles swapped at
            // the far end. Index 1 is at (-1.5, 0.75) with suns (-2, 1.5), (-5, 1.25) and (-9,
            // 1.25). Index 2 is at (9, 1.25) with (5, 1.25), (2, 1.5) and (1.5, 0.75). Index 3 at
            // (3, -1), with suns (-3, -1) and (±1, -1.75), is symmetric too, twelve suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(0, 2.5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 1.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0.5f, 2), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-0.25f, 1.25f), false);

            s2 = AddSolarSystem(1, new Vector2(-1.5f, .75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 1.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 1.25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-9, 1.25f), false);

            s3 = AddSolarSystem(2, new Vector2(9, 1.25f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 1.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 1.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, 0.75f), false);

            s4 = AddSolarSystem(3, new Vector2(3, -1), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -1), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -1.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, -1.75f), false);

            AddEinsteinRosen(4, 3);
            break;

            // Caduceo
          case Common.Constellation.CADUCEO:
            // CADUCEO lines index 0 and its three suns up on x = 0, from (0, 4) down to (0, -4).
            // Index 1 and its suns sit on y = 3 at x = 8, -8, -1 and 1. Indexes 2 and 3 mirror
            // across x = 0 with system and sun swapped at the ends, e.g. (-4, 1.25) against (4,
            // 1.25). That makes twelve suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(0, 4), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 1), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -2), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -4), false);

            s2 = AddSolarSystem(1, new Vector2(8, 3), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, 3), false);

            s3 = AddSolarSystem(2, new Vector2(-4, 1.25f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 0), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.5f, -1), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -2.5f), false);

            s4 = AddSolarSystem(3, new Vector2(1, -2.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, -1), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 0), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 1.25f), false);

            // Both identical calls run, so this level makes two AddEinsteinRosen calls. FULGUR and
            // TESTUDO do the same.
            AddEinsteinRosen(4, 5);
            AddEinsteinRosen(4, 5);
            break;

            // Fulgur
          case Common.Constellation.FULGUR:
            // FULGUR gives three suns to each system, twelve in all, with index 0 at the origin.
            // Every point lies between x = -2 and 3.5 and between y = -4 and 4.
            solarSystem = AddSolarSystem(0, new Vector2(0, 0), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-0.75f, -1), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-0.5f, -2.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -4), false);

            s2 = AddSolarSystem(1, new Vector2(0.25f, 1), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0.75f, 2), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-0.25f, 4), false);

            s3 = AddSolarSystem(2, new Vector2(-1, 2.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.25f, 1.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 0.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 2), false);

            s4 = AddSolarSystem(3, new Vector2(2, .75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, -0.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, -1.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, -1), false);

            AddEinsteinRosen(3, 5);
            AddEinsteinRosen(3, 5);
            break;

            // Testudo
          case Common.Constellation.TESTUDO:
            // TESTUDO gives three suns to each system, twelve in all. Its systems go round the
            // field, from index 0 at (8.5, 2) through index 1 at (-3, 4.5) and index 2 at (-7.5,
            // -3) to index 3 at (3.75, -2).
            solarSystem = AddSolarSystem(0, new Vector2(8.5f, 2), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, 2), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 4), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 4.75f), false);

            s2 = AddSolarSystem(1, new Vector2(-3, 4.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6.5f, 1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7.75f, -0.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-7.5f, -3), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, -3.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.5f, -2.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -2.75f), false);

            s4 = AddSolarSystem(3, new Vector2(3.75f, -2), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6.5f, 0), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.75f, .5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, -2.75f), false);

            AddEinsteinRosen(8f, 5);
            AddEinsteinRosen(8f, 5);
            break;

            // Gladio
          case Common.Constellation.GLADIO:
            // GLADIO gives 2, 3, 3 and 3 suns, eleven in all, and adds the origin magnetar. Unlike
            // EQUUM through GLADIATOR, which follow with the same magnetar, it does not set
            // BlackHoleRotates.
            solarSystem = AddSolarSystem(0, new Vector2(5.5f, 0), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, 3.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.25f, 2.5f), false);

            s2 = AddSolarSystem(1, new Vector2(2, -.25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, 1.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, .25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -1), false);

            s3 = AddSolarSystem(2, new Vector2(-2, -2.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, -3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 1), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.25f, 1.5f), false);

            s4 = AddSolarSystem(3, new Vector2(-4.75f, -.25f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, -1.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7, -2.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8, -1.25f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);

            break;

            // Equus
          case Common.Constellation.EQUUM:
            // The enum member is EQUUM, so that is the analytics label for this level. It gives 2,
            // 3, 3 and 3 suns, eleven in all.
            solarSystem = AddSolarSystem(0, new Vector2(4.75f, 3.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6.5f, 1.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.5f, 4.75f), false);

            s2 = AddSolarSystem(1, new Vector2(2.5f, -1), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4f, -2.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, -4f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, -4.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-2, -1), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, -2.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -4.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, -4.5f), false);

            s4 = AddSolarSystem(3, new Vector2(-4, -2f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 1.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 0), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6.5f, -2), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;

            // Tridentum
          case Common.Constellation.TRIDENTEM:
            // The enum member is TRIDENTEM, and it is the label sent for this level. It gives 1,
            // 3, 2 and 2 suns, eight in all. Every point except index 0 at (-3.75, -2.25) and its
            // sun at (-6, -3.75) lies at x = 0.75 or more.
            solarSystem = AddSolarSystem(0, new Vector2(-3.75f, -2.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, -3.75f), false);

            s2 = AddSolarSystem(1, new Vector2(.75f, .25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, .75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.25f, .75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, 2), false);

            s3 = AddSolarSystem(2, new Vector2(5.25f, .25f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.25f, 2), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.25f, 4), false);

            s4 = AddSolarSystem(3, new Vector2(7, 2), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.25f, 4.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6.75f, 3.5f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;
            
            // Rostrum
          case Common.Constellation.ROSTRUM:
            // ROSTRUM places only two systems, so s3 and s4 stay null. Index 0 at (4.25, 5) has
            // one sun about 9.8 units below it at (5, -4.75), and index 1 at (-0.75, -3.75) has
            // four suns.
            solarSystem = AddSolarSystem(0, new Vector2(4.25f, 5), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5f, -4.75f), false);

            s2 = AddSolarSystem(1, new Vector2(-.75f, -3.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.25f, -2.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.25f, 2f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, .25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.5f, 0), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;

            break;

            // Fons
          case Common.Constellation.FONS:
            // FONS is symmetric across x = 0. Index 0 at (-4.75, -4.75) pairs with its sun at
            // (4.75, -4.75) and has a second sun at (0, 5). Each other system pairs with its first
            // sun, e.g. (-0.5, 3.5) with (0.5, 3.5), then adds two suns at ±x. That makes eleven
            // suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(-4.75f, -4.75f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, -4.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 5), false);

            s2 = AddSolarSystem(1, new Vector2(-.5f, 3.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.5f, 3.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, 3), false);

            s3 = AddSolarSystem(2, new Vector2(-1.5f, -1.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, -1.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -3.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, -3.25f), false);

            s4 = AddSolarSystem(3, new Vector2(-1, 1), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, 1), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.75f, -.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.75f, -.75f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;

            // Catapultam
          case Common.Constellation.CATAPULTAM:
            // CATAPULTAM gives 2, 3, 3 and 3 suns, eleven in all, and places each system's suns
            // far from it. Index 0 at (-9, 2.75) has both suns at x = 1.5, 10.5 units to its
            // right.
            solarSystem = AddSolarSystem(0, new Vector2(-9, 2.75f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, -1.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, 4.25f), false);

            s2 = AddSolarSystem(1, new Vector2(5.25f, -2), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, -1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8.25f, 1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, 1.75f), false);

            s3 = AddSolarSystem(2, new Vector2(-1.75f, -2), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.25f, -4.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(8.25f, -1.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.5f, -3), false);

            s4 = AddSolarSystem(3, new Vector2(8.75f, -2.75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6.5f, -.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.5f, -4.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.5f, -3.75f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;

            // SQiuds
          case Common.Constellation.SQUID:
            // SQUID gives 2, 3, 3 and 3 suns, eleven in all. Index 2 at (-5.75, -4) has its suns
            // near the origin, at (-1.25, -0.75), (-1, 0.75) and (0, -1.5).
            solarSystem = AddSolarSystem(0, new Vector2(5, -.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, 3.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, 2.75f), false);

            s2 = AddSolarSystem(1, new Vector2(0, .75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.5f, -.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, .75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 2.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-5.75f, -4), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.25f, -.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, .75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -1.5f), false);

            s4 = AddSolarSystem(3, new Vector2(-.25f, -5.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, .75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6.25f, -.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, -4.25f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;

            // Gladiator
          case Common.Constellation.GLADIATOR:
            // GLADIATOR gives 2, 3, 3 and 3 suns, eleven in all. Indexes 0 and 2 sit close
            // together, at (1, 0.25) and (2.25, 0).
            solarSystem = AddSolarSystem(0, new Vector2(1, .25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, -2.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.75f, -5), false);

            s2 = AddSolarSystem(1, new Vector2(-4, .25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, -3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.5f, -1.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, -5), false);

            s3 = AddSolarSystem(2, new Vector2(2.25f, 0), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, 3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.25f, 2.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.5f, 3), false);

            s4 = AddSolarSystem(3, new Vector2(1.5f, 3.75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.25f, 4.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.25f, 3), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.5f, 5.25f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            BlackHoleRotates = true;
            break;

            // Rhinocertos
          case Common.Constellation.RINOCEROTIS:
            // RINOCEROTIS gives 2, 3, 3 and 1 suns, nine in all. It is the first case to add both
            // the origin magnetar and an AddEinsteinRosen object, here with (3, 3).
            solarSystem = AddSolarSystem(0, new Vector2(1.5f, 3.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.5f, 2.25f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, 4.75f), false);

            s2 = AddSolarSystem(1, new Vector2(4.25f, .25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, -.25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, 4.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-7.25f, -.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, -5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.25f, .25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -.75f), false);

            s4 = AddSolarSystem(3, new Vector2(1.25f, -1.75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.5f, 1.75f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            AddEinsteinRosen(3, 3);
            BlackHoleRotates = true;
            break;
              

            // Aratrum
          case Common.Constellation.ARATRUM:
            // ARATRUM gives 2, 3, 3 and 2 suns, ten in all. Its AddEinsteinRosen arguments, (5,
            // 2), appear in no other case.
            solarSystem = AddSolarSystem(0, new Vector2(1.75f, -3), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -3.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.5f, -4.75f), false);

            s2 = AddSolarSystem(1, new Vector2(8.75f, -1.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.25f, -1.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5f, -.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 0), false);

            s3 = AddSolarSystem(2, new Vector2(-1.5f, -1.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6.5f, 4.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 3.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.25f, -2.5f), false);

            s4 = AddSolarSystem(3, new Vector2(-9, 3.75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6.25f, 3.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 0), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            AddEinsteinRosen(5, 2);
            BlackHoleRotates = true;
            break;
            
            // Arcuum Hominis
          case Common.Constellation.ARCHIPENDOLO:
            // The enum member is ARCHIPENDOLO, and that name is the label sent. Index 0 at (-8.75,
            // -4.25) has suns at (9, -4.5) and (0, 4.75), spanning nearly the full width. With 3,
            // 2 and 3 suns on the other systems, that makes ten in all.
            solarSystem = AddSolarSystem(0, new Vector2(-8.75f, -4.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(9, -4.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 4.75f), false);

            s2 = AddSolarSystem(1, new Vector2(3, -.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, -1.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.25f, -1.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-1.25f, 1), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, .5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 2.25f), false);

            s4 = AddSolarSystem(3, new Vector2(-6, -1.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.25f, 1.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, -1.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 2.25f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            AddEinsteinRosen(4, 3);
            BlackHoleRotates = true;
            break;

            // Index 0's suns mirror at (±3.5, 3.25). s2 at (-4.25, -4.25) has suns at (4.25,
            // -4.25) and (±4.75, -5.5).
            case Common.Constellation.TEMPUS:
            solarSystem = AddSolarSystem(0, new Vector2(0, 5.5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, 3.25f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 3.25f), false);

            s2 = AddSolarSystem(1, new Vector2(-4.25f, -4.25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.25f, -4.25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, -5.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.75f, -5.5f), false);

            // Index 2 and its three suns form a rectangle, with x values of -3.5 or -1.75 and y
            // values of -4 or 2.25.
            s3 = AddSolarSystem(2, new Vector2(-3.5f, -4f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, -4f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 2.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, 2.25f), false);

            s4 = AddSolarSystem(3, new Vector2(1.75f, -4f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, -4f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 2.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, 2.25f), false);

            // TEMPUS is the last case to call the two-argument AddEinsteinRosen, with the same (3,
            // 3) as RINOCEROTIS. It has eleven suns over four systems.
            AddMagnetar(new Vector2(0f, 0f), 60f);
            AddEinsteinRosen(3, 3);
            BlackHoleRotates = true;
            break;

            // Radium
          case Common.Constellation.RADIUM:
            // RADIUM gives 2, 3, 3 and 3 suns, eleven in all, and is the first case to use the
            // four-argument AddEinsteinRosen. Most of its positions reappear in TURBA.
            solarSystem = AddSolarSystem(0, new Vector2(-4.25f, 2.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, 4.25f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5f, 0), false);

            s2 = AddSolarSystem(1, new Vector2(4.25f, 2.25f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f, 4.25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 4.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 2.25f), false);

            s3 = AddSolarSystem(2, new Vector2(2.25f, -4.25f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.25f, -2.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5f, 0), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.5f, -1.5f), false);

            s4 = AddSolarSystem(3, new Vector2(-1.5f, -1.5f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, -2.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -4.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -4.75f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            // Both positions lie on y = 0, at x = -3.5 and 1.5, five units apart, with 3f and 60f
            // as the floats. RADIUM does not set BlackHoleRotates.
            AddEinsteinRosen(new Vector2(-3.5f, 0f), new Vector2(1.5f, 0f), 3f, 60f);
            break;

            // Praesidium
          case Common.Constellation.PRAESIDIUM:
            // PRAESIDIUM gives three suns to each system, twelve in all. Its AddEinsteinRosen
            // arguments, (0, 9), (0, -2), 6f and 60f, are the same as SPECULO's.
            solarSystem = AddSolarSystem(0, new Vector2(2, 2.5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, 3.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 1.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, 3), false);

            s2 = AddSolarSystem(1, new Vector2(-5, 4), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, 1), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.25f, 2), false);

            s3 = AddSolarSystem(2, new Vector2(-2, -2.5f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -2.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.75f, -4), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.75f, -.75f), false);

            s4 = AddSolarSystem(3, new Vector2(3, -1), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6, -2), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.75f, -3f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.75f, -5), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            AddEinsteinRosen(new Vector2(0f, 9f), new Vector2(0f, -2f), 6f, 60f);
            break;

            // Tutus
          case Common.Constellation.TUTUS:
            // TUTUS mirrors index 1 at (-3, 5), with suns (-5, 2.75) and (-6, 0), against index 2
            // at (6, 0) with (5, 2.75) and (3, 5), so system and sun swap roles across x = 0.
            // Index 3 at (0, -6) gets four suns in ± pairs, ten suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(0, 1.75f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, -.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, -1), false);

            s2 = AddSolarSystem(1, new Vector2(-3, 5), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 2.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, 0), false);

            s3 = AddSolarSystem(2, new Vector2(6, 0), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 2.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 5), false);

            s4 = AddSolarSystem(3, new Vector2(0, -6), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -4.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -4.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -3.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, -3.25f), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            // The second call repeats the first with both y values negated, (0, -9) and (0, 3.5)
            // against (0, 9) and (0, -3.5), and keeps the same 3f and 30f.
            AddEinsteinRosen(new Vector2(0f, 9f), new Vector2(0f, -3.5f), 3f, 30f);
            AddEinsteinRosen(new Vector2(0f, -9f), new Vector2(0f, 3.5f), 3f, 30f);
            break;

            // Tantum
          case Common.Constellation.TANTUM:
            // TANTUM gives 2, 3, 3 and 3 suns, eleven in all, and index 0 at (4.5, 2.5) mirrors
            // its first sun at (-4.5, 2.5). Its AddEinsteinRosen call has a negative third
            // argument, -4f, and the smallest fourth argument in the switch, 7f.
            solarSystem = AddSolarSystem(0, new Vector2(4.5f, 2.5f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.5f, 2.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.25f, -2.5f), false);

            s2 = AddSolarSystem(1, new Vector2(7, 4.5f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3f, 4.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6.5f, .5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f, 2), false);

            s3 = AddSolarSystem(2, new Vector2(-1, 1.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, 4.75f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7.75f, 3.5f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.5f, 1), false);

            s4 = AddSolarSystem(3, new Vector2(3.75f, -2), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -1), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, -.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -4.5f), false);

            AddEinsteinRosen(new Vector2(6, 2), new Vector2(-6, -2), -4f, 7f);
            AddMagnetar(new Vector2(0f, 0f), 60f);
            break;

            // Specul
          case Common.Constellation.SPECULO:
            // Here BlackHoleRotates is set before any system is added, which CENTRUM also does.
            BlackHoleRotates = true;
            // SPECULO pairs index 0 at (3.5, 0) with its sun at (-3.5, 0). Index 1 and index 2 sit
            // on x = 0 with suns at (±5.75, 0.75) and (±5.75, -1). Index 3 gets four suns, one of
            // them at the origin, ten suns in all.
            solarSystem = AddSolarSystem(0, new Vector2(3.5f, 0), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 0), false);

            s2 = AddSolarSystem(1, new Vector2(0, 2.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.75f, .75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, .75f), false);

            s3 = AddSolarSystem(2, new Vector2(0, -2.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.75f, -1), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, -1), false);

            s4 = AddSolarSystem(3, new Vector2(4.75f, -3.75f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5f, -3.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5f, 3.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5f, 3.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 0), false);

            AddEinsteinRosen(new Vector2(0f, 9f), new Vector2(0f, -2f), 6f, 60f);
            // The two magnetars sit at mirrored positions, (2, 0) and (-2, 0), but take different
            // second arguments, 45f and 60f.
            AddMagnetar(new Vector2(2f, 0f), 45f);
            AddMagnetar(new Vector2(-2f, 0f), 60f);
            break;

            // Pars
          case Common.Constellation.PARS:
            // PARS gives 2, 3, 3 and 3 suns, eleven in all. Index 0 at (8, 0) is alone on the
            // right, and every other system lies left of x = -2.
            solarSystem = AddSolarSystem(0, new Vector2(8, 0), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7, 1.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6.75f, -2.75f), false);

            s2 = AddSolarSystem(1, new Vector2(-5.75f, .75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.5f, 3.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.25f, -4.5f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8.5f, 1.25f), false);

            s3 = AddSolarSystem(2, new Vector2(-2.25f, -4.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.75f, -1), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8, 4), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, -1.5f), false);

            s4 = AddSolarSystem(3, new Vector2(-7.75f, -3.25f), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5f, 3.75f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, 1.5f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, -3.5f), false);

            // AEQUALIS repeats both of these AddEinsteinRosen calls with the same arguments, and
            // CHAOS repeats the second.
            AddEinsteinRosen(new Vector2(-7, 0), new Vector2(3, 0), 6f, 60f);
            AddEinsteinRosen(new Vector2(-1, 0), new Vector2(-4, 0), -8f, 30f);
            AddMagnetar(new Vector2(0f, 0f), 60f);
            break;

            // Chaos
          case Common.Constellation.CHAOS:
            // CHAOS gives 2, 3, 3 and 3 suns, eleven in all, adds no magnetar and does not set
            // BlackHoleRotates. It and CENTRUM are the only cases with three AddEinsteinRosen
            // calls.
            solarSystem = AddSolarSystem(0, new Vector2(-2.25f, 2.25f), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f, 3.75f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 1), false);

            s2 = AddSolarSystem(1, new Vector2(-.25f, 4), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, .25f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, -4), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 2.5f), false);

            s3 = AddSolarSystem(2, new Vector2(-5.25f, 1.75f), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, -2.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, -1.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -2.25f), false);

            s4 = AddSolarSystem(3, new Vector2(-3.25f, -1), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.25f, 4.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, -4), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7, -3), false);

            // The first call is PRAESIDIUM's with the third argument lowered from 6f to 3f. The
            // second is PARS's first call with 5f and 45f in place of 6f and 60f.
            AddEinsteinRosen(new Vector2(0f, 9f), new Vector2(0f, -2f), 3f, 60f);
            AddEinsteinRosen(new Vector2(-7, 0), new Vector2(3, 0), 5f, 45f);
            AddEinsteinRosen(new Vector2(-1, 0), new Vector2(-4, 0), -8f, 30f);
            break;

            // Centrum
          case Common.Constellation.CENTRUM:
            BlackHoleRotates = true;
            // CENTRUM gives 2, 3, 3 and 2 suns, ten in all.
            solarSystem = AddSolarSystem(0, new Vector2(4.75f, 2), true, false, false, false, false, false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, 4.5f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 3.75f), false);

            s2 = AddSolarSystem(1, new Vector2(6.75f, -1.75f), false, true, false, false, false, false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, -3.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, -3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -1.75f), false);

            s3 = AddSolarSystem(2, new Vector2(-5, -3), false, true, false, false, false, false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.75f, -5), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8, -3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8, .75f), false);

            s4 = AddSolarSystem(3, new Vector2(-6.75f, 3), false, true, false, false, false, false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 0), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2, 2), false);

            AddMagnetar(new Vector2(0f, 0f), 60f);
            // All three AddEinsteinRosen calls start at (0, 0), where the magnetar above is also
            // placed, and differ only in the second position and the two floats. ANNULOS repeats
            // the first two calls exactly.
            AddEinsteinRosen(new Vector2(0, 0f), new Vector2(3f, 2), 4f, 50f);
            AddEinsteinRosen(new Vector2(0f, 0f), new Vector2(0f, -5), -5f, 60f);
            AddEinsteinRosen(new Vector2(0f, 0f), new Vector2(7, 0f), 5, 45f);
            break;

            // Orbiting
            case Common.Constellation.ORBITING:
                // From ORBITING through TERMINUS, every AddSolarSystem call passes true as the
                // seventh argument, which no earlier case does. ORBITING gives 2, 3, 3 and 3 suns,
                // eleven in all, and does not set BlackHoleRotates.
                solarSystem = AddSolarSystem(0, new Vector2(-.75f, 1.75f), true, false, false, false, true, false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, 1.75f), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 0), false);

                s2 = AddSolarSystem(1, new Vector2(2, .75f), false, true, false, false, true, false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 2.75f), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 4.75f), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, 5.75f), false);

                s3 = AddSolarSystem(2, new Vector2(.75f, -1.75f), false, true, false, false, true, false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, -1.75f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 0), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, 2.75f), false);

                s4 = AddSolarSystem(3, new Vector2(-2, -1), false, true, false, false, true, false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, -3), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -5), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.75f, -5.75f), false);

                AddMagnetar(new Vector2(0f, 0f), 60f);
                break;

                // Annulus
            case Common.Constellation.ANNULOS:
                // ANNULOS places index 2's suns at (2.75, 2.75), (4, 0) and (2.75, -2.75), about
                // 3.9 to 4 units from the origin. Index 3 at (0, -5.75) gets four suns in ± pairs,
                // twelve suns in all. This case adds no magnetar and does not set
                // BlackHoleRotates.
                solarSystem = AddSolarSystem(0, new Vector2(-1.25f, -1), true, false, false, false, true, false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 1.5f), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, -1), false);
            
                s2 = AddSolarSystem(1, new Vector2(-2.75f, -2.75f), false, true, false, false, true, false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -4), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 0), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, 2.5f), false);

                s3 = AddSolarSystem(2, new Vector2(0, 4), false, true, false, false, true, false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.75f, 2.75f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 0), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.75f, -2.75f), false);

                s4 = AddSolarSystem(3, new Vector2(0, -5.75f), false, true, false, false, true, false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.5f, -1.5f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.5f, -1.5f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.25f, 3.75f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, 3.75f), false);

                AddEinsteinRosen(new Vector2(0f, 0f), new Vector2(3f, 2), 4f, 50f);
                AddEinsteinRosen(new Vector2(0f, 0f), new Vector2(0f, -5), -5f, 60f);
                break;

                // Aequalis
            case Common.Constellation.AEQUALIS:
                // Every system and sun in AEQUALIS lies on y = 0. The systems are at x = 2, -6.5,
                // -2 and 6.25, and the suns at 3.25, 4.75, -8, -9.25, -3.5, -5, 7.75 and 9.25,
                // eight suns in all.
                solarSystem = AddSolarSystem(0, new Vector2(2, 0), true, false, false, false, true, false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.25f, 0), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, 0), false);

                s2 = AddSolarSystem(1, new Vector2(-6.5f, 0), false, true, false, false, true, false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-8, 0), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-9.25f, 0), false);

                s3 = AddSolarSystem(2, new Vector2(-2, 0), false, true, false, false, true, false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, 0), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 0), false);

                s4 = AddSolarSystem(3, new Vector2(6.25f, 0), false, true, false, false, true, false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.75f, 0), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(9.25f, 0), false);

                // Here BlackHoleRotates is set after the systems but before the magnetar and
                // AddEinsteinRosen calls.
                BlackHoleRotates = true;
                AddMagnetar(new Vector2(0f, 0f), 60f);
                AddEinsteinRosen(new Vector2(-7, 0f), new Vector2(3f, 0), 6f, 60f);
                AddEinsteinRosen(new Vector2(-1, 0), new Vector2(-4, 0), -8f, 30f);
                break;

                // Terminus
            case Common.Constellation.TERMINUS:
                // TERMINUS puts index 0 alone at (11, 0) with no suns, the largest x given to any
                // system in this switch. Indexes 1–3 sit on y = 0 at x = -1.75, -4 and -6, with 2,
                // 4 and 4 suns.
                solarSystem = AddSolarSystem(0, new Vector2(11f, 0), true, false, false, false, true, false);

                s2 = AddSolarSystem(1, new Vector2(-1.75f, 0f), false, true, false, false, true, false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1f, 1.75f), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1f, -1.75f), false);

                s3 = AddSolarSystem(2, new Vector2(-4f, 0), false, true, false, false, true, false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, -4f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.5f, -2.25f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.25f, 2.25f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, 3.75f), false);

                s4 = AddSolarSystem(3, new Vector2(-6f, 0), false, true, false, false, true, false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.75f, -6f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.75f, 6f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 4), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -3.75f), false);

                BlackHoleRotates = true;
                // Both calls pass 99999f as the fourth argument, far above the 7f to 180f that
                // every other four-argument call uses.
                AddEinsteinRosen(new Vector2(-7, 2), new Vector2(3f, -1), 6f, 99999f);
                AddEinsteinRosen(new Vector2(-1, 1), new Vector2(-4, 2), -8f, 99999f);
                break;

                // Maximus
            case Common.Constellation.MAXIMUS:
                // From MAXIMUS on, every AddSolarSystem call passes true as the eighth argument
                // instead of the seventh. MAXIMUS places two systems at (±3, 0), with no suns, no
                // magnetar and no AddEinsteinRosen object.
                solarSystem = AddSolarSystem(0, new Vector2(3, 0), true, false, false, false, false, true);

                s2 = AddSolarSystem(1, new Vector2(-3f, 0f), false, true, false, false, false, true);

                BlackHoleRotates = true;
                break;

                // Atpar
            case Common.Constellation.ATPAR:
                // ATPAR puts four systems without suns on the axes, each 3 units from the origin,
                // at (±3, 0) and (0, ±3).
                solarSystem = AddSolarSystem(0, new Vector2(3f, 0f), true, false, false, false, false, true);

                s2 = AddSolarSystem(1, new Vector2(-3f, 0), false, true, false, false, false, true);

                s3 = AddSolarSystem(2, new Vector2(0f, 3f), false, true, false, false, false, true);

                s4 = AddSolarSystem(3, new Vector2(0f, -3f), false, true, false, false, false, true);

                BlackHoleRotates = true;
                break;

                // Incommodum
            case Common.Constellation.INCOMMODUM:
                // INCOMMODUM gives suns only to index 1 at (-5, 0), placing them at (-6, ±1). The
                // systems at (3, 0), (-2, 3) and (-2, -3) get none.
                solarSystem = AddSolarSystem(0, new Vector2(3f, 0f), true, false, false, false, false, true);

                s2 = AddSolarSystem(1, new Vector2(-5f, 0f), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, 1), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-6, -1), false);

                s3 = AddSolarSystem(2, new Vector2(-2f, 3f), false, true, false, false, false, true);

                s4 = AddSolarSystem(3, new Vector2(-2f, -3f), false, true, false, false, false, true);

                BlackHoleRotates = true;
                break;

                // Turba
            case Common.Constellation.TURBA:
                // In TURBA, index 2 is index 0 turned a half turn about the origin, (x, y) → (-x,
                // -y), and index 3 is index 1 turned the same way. For example, (-2.25, 4.25)
                // becomes (2.25, -4.25) and (0, 4.75) becomes (0, -4.75). All of TURBA's positions
                // appear in RADIUM's layout, eight suns in all.
                solarSystem = AddSolarSystem(0, new Vector2(-2.25f, 4.25f), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.25f, 2.25f), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5f, 0), false);

                s2 = AddSolarSystem(1, new Vector2(4.25f, 2.25f), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f, 4.25f), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 4.75f), false);

                s3 = AddSolarSystem(2, new Vector2(2.25f, -4.25f), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.25f, -2.25f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5f, 0), false);

                s4 = AddSolarSystem(3, new Vector2(-4.25f, -2.25f), false, true, false, false, false, true);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -4.25f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -4.75f), false);

                BlackHoleRotates = true;

                break;

                // Utrimque
            case Common.Constellation.UTRIMQUE:
                // UTRIMQUE puts its systems at (±3, ±4), each 5 units from the origin because 3² +
                // 4² = 25. Each system's two suns step one unit outward in x and one unit toward y
                // = 0, e.g. (3, 4) → (4, 3) → (5, 2). The layout is therefore mirrored across both
                // axes.
                solarSystem = AddSolarSystem(0, new Vector2(3, 4), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 3), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, 2), false);

                s2 = AddSolarSystem(1, new Vector2(-3, 4), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 3), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 2), false);

                s3 = AddSolarSystem(2, new Vector2(3, -4), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, -3), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5, -2), false);

                s4 = AddSolarSystem(3, new Vector2(-3, -4), false, true, false, false, false, true);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, -3), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, -2), false);

                AddEinsteinRosen(new Vector2(-4, 0), new Vector2(1, 0), 3, 60f);
                BlackHoleRotates = true;
                break;

            // Stella
            case Common.Constellation.STELLA:
                // STELLA puts its four systems on the axes at distance 5.25, at (0, 5.25), (5.25,
                // 0), (0, -5.25) and (-5.25, 0), each with three suns, twelve in all.
                solarSystem = AddSolarSystem(0, new Vector2(0, 5.25f), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, 4), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 3), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f, 2), false);

                s2 = AddSolarSystem(1, new Vector2(5.25f, 0), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 0), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.25f, -2), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4, -4), false);

                s3 = AddSolarSystem(2, new Vector2(0, -5.25f), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -3), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, -2), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, -4), false);

                s4 = AddSolarSystem(3, new Vector2(-5.25f, 0), false, true, false, false, false, true);
                // -0 is the integer 0, so this sun lies on y = 0.
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -0), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.25f, 2), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4, 4), false);

                // The AddEinsteinRosen positions are (-6, 0) and (0, 0), so one end sits at the
                // origin between the four systems.
                AddEinsteinRosen(new Vector2(-6, 0), new Vector2(0, 0), 5, 60f);
                BlackHoleRotates = true;
                break;


                // Clepsydris
            case Common.Constellation.CLEPSYDRIS:
                // CLEPSYDRIS puts index 0 and its suns on y = 5, and index 3 and its suns on y =
                // -4.75, both at x = 3, 0 and -2.75. Index 1 mirrors its system (-2, 3) with sun
                // (2, 3), and index 2 does the same with (±1.75, -2.75). Their other suns sit at
                // (±0.75, ±0.75), ten suns in all.
                solarSystem = AddSolarSystem(0, new Vector2(3f, 5), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 5), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, 5), false);

                s2 = AddSolarSystem(1, new Vector2(-2, 3), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2, 3), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, .75f), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.75f, .75f), false);

                s3 = AddSolarSystem(2, new Vector2(-1.75f, -2.75f), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, -2.75f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, -.75f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.75f, -.75f), false);

                s4 = AddSolarSystem(3, new Vector2(3f, -4.75f), false, true, false, false, false, true);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, -4.75f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-2.75f, -4.75f), false);

                // The fourth argument, 180f, is also used by VACUUM, AEQUALITER and TEMERE, and
                // only TERMINUS passes more.
                AddEinsteinRosen(new Vector2(-4, 0), new Vector2(4, 0), 4, 180f);
                BlackHoleRotates = true;
                break;

                // Vacuum
            case Common.Constellation.VACUUM:
                // VACUUM spreads four systems toward the corners, at (8.75, 5.75), (-9, 4.75),
                // (-9, -6) and (7, -6). They get 0, 1, 2 and 1 suns, four in all.
                solarSystem = AddSolarSystem(0, new Vector2(8.75f, 5.75f), true, false, false, false, false, true);
                s2 = AddSolarSystem(1, new Vector2(-9, 4.75f), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-10, 6f), false);

                s3 = AddSolarSystem(2, new Vector2(-9, -6), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-9.75f, -3.75f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-10.75f, -7), false);

                s4 = AddSolarSystem(3, new Vector2(7, -6), false, true, false, false, false, true);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(8.75f, -5), false);

                AddEinsteinRosen(new Vector2(-7, 0), new Vector2(7, 0), 5, 180f);
                BlackHoleRotates = true;
                break;

                // Aequaliter
          case Common.Constellation.AEQUALITER:
            // AEQUALITER gives 2, 3, 3 and 3 suns, eleven in all. Indexes 1–3 each place suns far
            // across the field from their own system, e.g. index 2 at (-6, -0.25) has a sun at
            // (5.25, -0.25).
            solarSystem = AddSolarSystem(0, new Vector2(0, -1), true, false, false, false, false, true);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, .25f), false);
            solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1, .25f), false);

            s2 = AddSolarSystem(1, new Vector2(-4, 3.75f), false, true, false, false, false, true);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3, 3), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.75f, -1.75f), false);
            s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.75f, -4.75f), false);

            s3 = AddSolarSystem(2, new Vector2(-6, -0.25f), false, true, false, false, false, true);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.75f, -3), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.25f, -0.25f), false);
            s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1, 5.25f), false);

            s4 = AddSolarSystem(3, new Vector2(5.5f, -2f), false, true, false, false, false, true);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(.25f, 3.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.75f, 2.25f), false);
            s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -4.25f), false);
                
            // These are the same AddEinsteinRosen arguments as in TEMERE.
            AddEinsteinRosen(new Vector2(-7, 0), new Vector2(0, 0), 5, 180f);
            BlackHoleRotates = true;
            break;

                // Triptych
            case Common.Constellation.TRIPTYCH:
                // TRIPTYCH is symmetric across x = 0. Index 0 at (0, 3.75) has suns at (±1.25, 2).
                // Index 1 at (6, 3.75), with suns (4.5, 2) and (7.25, 2), mirrors index 2 at (-6,
                // 3.75). Index 3 at (0, -3.75) has suns at (±5.75, -3.75), eight suns in all.
                solarSystem = AddSolarSystem(0, new Vector2(0, 3.75f), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.25f, 2), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(1.25f, 2), false);

                s2 = AddSolarSystem(1, new Vector2(6, 3.75f), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.5f, 2), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(7.25f, 2), false);

                s3 = AddSolarSystem(2, new Vector2(-6, 3.75f), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7.25f, 2), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.5f, 2), false);

                s4 = AddSolarSystem(3, new Vector2(0, -3.75f), false, true, false, false, false, true);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.75f, -3.75f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(5.75f, -3.75f), false);

                // The three magnetars share y = -1, at x = 0 and ±5.75, matching the x values of
                // index 3's suns. The outer two use 100f instead of 60f.
                AddMagnetar(new Vector2(0f, -1f), 60f);
                AddMagnetar(new Vector2(5.75f, -1f), 100f);
                AddMagnetar(new Vector2(-5.75f, -1f), 100f);
                BlackHoleRotates = true;
                break;

                // Curvam
            case Common.Constellation.CURVAM:
                // CURVAM gives 2, 3, 2 and 2 suns, nine in all, and adds the origin magnetar.
                solarSystem = AddSolarSystem(0, new Vector2(3, 3.75f), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0, 4.75f), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3.75f, 3.75f), false);

                s2 = AddSolarSystem(1, new Vector2(-5.75f, 2), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7f, 0), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5.75f, -3), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -5), false);

                s3 = AddSolarSystem(2, new Vector2(3, -4), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.75f, -2f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.75f, 0), false);

                s4 = AddSolarSystem(3, new Vector2(1, 1.75f), false, true, false, false, false, true);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, .5f), false);
                s4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-3, -2), false);

                AddMagnetar(new Vector2(0f, 0f), 60f);
                BlackHoleRotates = true;
                break;

                // Temere
            case Common.Constellation.TEMERE:
                // TEMERE places three systems with 2, 3 and 3 suns, eight in all, and leaves s4
                // null. Its second magnetar uses 110f, the largest magnetar argument in the
                // switch.
                solarSystem = AddSolarSystem(0, new Vector2(-5.75f, 3), true, false, false, false, false, true);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-1.75f, 1.25f), false);
                solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-5, 0f), false);

                s2 = AddSolarSystem(1, new Vector2(2.75f, -.75f), false, true, false, false, false, true);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(4.25f, 3), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-.75f, 3.75f), false);
                s2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(6f, -1.75f), false);

                s3 = AddSolarSystem(2, new Vector2(-.5f, -2.75f), false, true, false, false, false, true);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-4.5f, -3.5f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(-7.25f, -1.75f), false);
                s3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.5f, -4.25f), false);
                
                AddMagnetar(new Vector2(-7, -4), 60f);
                AddMagnetar(new Vector2(2, 3), 110f);
                AddEinsteinRosen(new Vector2(-7, 0), new Vector2(0, 0), 5, 180f);
                BlackHoleRotates = true;
                break;
              // A value with no case places no systems. The analytics event and background choice
              // above have already run, and solarSystem keeps its earlier value.
              default:
                break;
          }
        }
        

		

      // Setup 10 sparkle objects
      InvokeRepeating("CheckBlackHole", 0.0f, 0.25f);
      // Both checks start at once and repeat every 0.25 s, four times a second. InvokeRepeating
      // finds methods by name, so renaming CheckBlackHole or CheckEinsteinRosen without changing
      // these strings stops the checks. Repeats are not cancelled here, so each further Init on
      // the same object adds another pair. These run on every non-intro start, single player or
      // not.
      InvokeRepeating("CheckEinsteinRosen", 0.0f, 0.25f);
      // The sparkles are created only on the non-intro path, at z = -11, with this Universe passed
      // to CreateGameObject.
      for (int i = 0; i < 10; i++)
          Common.CreateGameObject(Common.GameObjectType.SPARKLE, this, new Vector3(0, 0, -11));

        
    }
    // This runs on both the intro and level paths, after every object above has been created.
    GraphicsLevelChanged();

    // This runs after the layout, on both paths.
    Quantum[] quanta = GetComponentsInChildren<Quantum>();
    // The loop walks the array captured on the line above, so Quantum components created after
    // this point are not reached. SetActive acts on each component's GameObject.
    for (int i = 0; i < quanta.Length; i++) quanta[i].gameObject.SetActive(true);

    // This is filled after every AddMagnetar call above, so it holds the snapshot and level
    // magnetars found under this object at this point. Magnetars added after Init are not in it.
    // GetComponentsInChildren returns an empty array rather than null when there are none, and by
    // default skips inactive objects.
    listOfMagnetars = GetComponentsInChildren<Magnetar>();
  }
}
