/*
 * Shows how strong each of up to four solar systems is, either as bars scaled against one another
 * or as per-system attack counts, on a panel that can be pinned. While the panel is active, Update
 * refreshes the values about once a second by calling updateValues, which reads from Universe.
 * Show sets the active flag. TempHide and TempShow only animate, so UIPanelMenu can hide the panel
 * under its menu and bring it back only if it was shown. Pinning is saved through
 * PlayerPrefsManager and restored in Start when IsPinnable is set.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIPowerShower : MonoBehaviour {

    public GameObject Universe;

    public GameObject Value1;
    public GameObject Value2;
    public GameObject Value3;
    public GameObject Value4;
    public GameObject[] Values; //0 to 4, since we swap the first one
    public GameObject[] SunPowerPinned; //for color

    public Text[] AttackCounters;

    public GameObject ButtonCounters;
    public GameObject ButtonLevels;

    /// <summary>
    /// Width in UI units given to the strongest bar, and also the smallest divisor used when
    /// scaling, so small totals don't stretch to full width.
    /// </summary>
    public int NormalizedValue;
    public bool active = false;

	public bool IsPinnable = false;

    static int UpdateCounter = 0;
    float timePassed = 2f; //so it start right away

    /// <summary>
    /// Swaps the sprite of slot 0 with that of slot colorSelected, and the bar colors the same way,
    /// so the player's choice moves to the first slot. A value of 0 changes nothing, and a second
    /// call with the same value swaps back.
    /// </summary>
    public void SetPlayerColor(int colorSelected) {

        try {

            var originalSprite = SunPowerPinned[0].GetComponentInChildren<Image>().sprite;
            SunPowerPinned[0].GetComponentInChildren<Image>().sprite = SunPowerPinned[colorSelected].GetComponentInChildren<Image>().sprite;
            SunPowerPinned[colorSelected].GetComponentInChildren<Image>().sprite = originalSprite;

            var originalcolor = Values[0].GetComponentInChildren<Image>().color;
            Values[0].GetComponentInChildren<Image>().color = Values[colorSelected].GetComponentInChildren<Image>().color;
            Values[colorSelected].GetComponentInChildren<Image>().color = originalcolor;

           
        } catch(Exception) {
            // Any failure, such as an index past the arrays, is rethrown with colorSelected and
            // the constellation in the message.
            throw new Exception(string.Format("UIPowerShower.SetPlayerColor: colorSelected {0} on level {1}", colorSelected.ToString(), Common.constellationToStart.ToString()));
        }
    }

    private void updateValues() {

        if(Universe == null) {
            //error in some situation
            return;
        }

        float[] valuesFloat = new float[4];

        //gets the amount of quantum that are in orbit from solar systems (not sun gravity, that are not in solar system)
        for(int i = 0; i < 4; i ++) {
            //can have holes in the array, no problem
            if(Universe.GetComponent<Universe>().GetSolarSystem(i) != null) {

                valuesFloat[i] = Universe.GetComponent<Universe>().GetSolarSystem(i).GetComponent<SolarSystem>().GetTotalQuantumsInSolarSystem();

            }
            else {
                valuesFloat[i] = 0;
            }
        }

        //Sees how big is the biggest river of power in the Universe, so we can normalize everyone
        float maxValue = valuesFloat.Max();

        // Flooring the divisor: with NormalizedValue 100 and totals 10, 20, 0, 0, the maximum 20
        // is raised to 100, giving widths 11, 21, 1, 1.
        if(maxValue < NormalizedValue) {
            maxValue = NormalizedValue;
        }

        //normalizes to be the same size for every one

        for(int i = 0; i < Universe.GetComponent<Universe>().SolarSystems.Count(); i ++) {
            // The int cast plus 1 keeps each scaled width at least 1: with NormalizedValue 100 and
            // totals 50, 200, 0, 0, the widths become 26, 101, 1, 1.
            valuesFloat[i] =  (int)(valuesFloat[i] * NormalizedValue / maxValue) + 1;
        }

        // Each bar keeps its height; only its width changes.
        Value1.GetComponent<RectTransform>().sizeDelta = new Vector2(valuesFloat[0], Value1.GetComponent<RectTransform>().sizeDelta.y);
        Value2.GetComponent<RectTransform>().sizeDelta = new Vector2(valuesFloat[1], Value2.GetComponent<RectTransform>().sizeDelta.y);
        Value3.GetComponent<RectTransform>().sizeDelta = new Vector2(valuesFloat[2], Value3.GetComponent<RectTransform>().sizeDelta.y);
        Value4.GetComponent<RectTransform>().sizeDelta = new Vector2(valuesFloat[3], Value4.GetComponent<RectTransform>().sizeDelta.y);

        //updates Attack Counters
        if(AttackCounters.Length > 0) {
            // Indexes AttackCounters 0 to 3, so a non-empty array needs at least four entries; a
            // missing system shows an empty counter.
            for(int i = 0 ; i < 4; i++) {

                var solarSystem = Universe.GetComponent<Universe>().GetSolarSystem(i);

                if(solarSystem != null) {

                    var ss = solarSystem.GetComponent<SolarSystem>();

                    int totalAttacks = ss.GetTotalAttacks();

                    AttackCounters[i].text = totalAttacks.ToString();

                }
                else {
                    AttackCounters[i].text = String.Empty;
                }
  
            }
        }


    }

	public void Show(bool value) {
        active = value;
        // active is the flag TempHide and TempShow check, so only Show changes whether the panel
        // counts as shown.
        if (active) {
            GetComponent<Animator>().Play("UIPanelPinnedEntrance");
        }
        else {
            GetComponent<Animator>().Play("UIPanelPinnedExit");
        }
	}

	public void Hide() {
		
		// Only a pinnable panel clears the saved pin, so closing any other panel leaves that
		// preference unchanged.
		if(IsPinnable) {
			PlayerPrefsManager.SetPinPowerFrame(false);
		}

		Show(false);
	}

	public void TempHide() {
        if(active) {
            GetComponent<Animator>().Play("UIPanelPinnedExit");
        }
	}
	
	public void TempShow() {
        if (active) {
            GetComponent<Animator>().Play("UIPanelPinnedEntrance");
        }
    }

    /// <summary>
    /// ShowCounters and ShowLevels mirror each other: each switches which button is offered and
    /// swaps the counters with the bars.
    /// </summary>
    public void ShowCounters() {

        ButtonCounters.SetActive(false);
        ButtonLevels.SetActive(true);

        foreach (var counter in AttackCounters) {
            counter.gameObject.SetActive(true);
        }

        foreach (var item in Values) {
            item.SetActive(false);
        }

    }

    public void ShowLevels() {

        ButtonCounters.SetActive(true);
        ButtonLevels.SetActive(false);

        foreach(var counter in AttackCounters) {
            counter.gameObject.SetActive(false);
        }

        foreach (var item in Values) {
            item.SetActive(true);
        }
    }

	// Use this for initialization
	void Start () {

        // Opens in the bars view, with the counters hidden and the counters button offered.
        foreach (var counter in AttackCounters) {
            counter.gameObject.SetActive(false);
        }

        if (ButtonCounters != null) {
            ButtonCounters.SetActive(true);
        }

        if (ButtonLevels != null) {
            ButtonLevels.SetActive(false);
        }

		// A pin saved in PlayerPrefs reopens the panel when the scene starts.
		if(IsPinnable && PlayerPrefsManager.GetPinPowerFrame()) {
			Show(true);
		}


	}

	// Update is called once per frame
	void Update () {
        // Time.deltaTime follows Time.timeScale, so while time is stopped at scale 0 no refresh
        // happens.
        timePassed += Time.deltaTime;
        if(active && timePassed >= 1) {
            timePassed = 0f;
            updateValues();
        }
	}

}
