/*
 * Runs game-state checks over the SolarSystems list and the Quantum and Swarm components found
 * under this object. Quanta of systems left without attackable suns, and of swarms with no system,
 * are dispersed. Wormholes move swarming quanta to their exits, and active black holes collapse
 * any quantum inside them. CheckForWinner shows the win or lose panel and logs the result.
 * SunDestroyed and SunBoomEffect play sun effects, and the magnetar call gives quanta delayed
 * destroy timers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Universe : MonoBehaviour
{	
	private void CheckforDisperde( )
	{	
		foreach( GameObject SS in SolarSystems ) {
			if( SS != null ) {
				SolarSystem solarSystem = SS.GetComponentInChildren < SolarSystem >( );
				// Every quantum of a system with no attackable suns is dispersed, except ones
				// already DYING.
				if( (solarSystem != null) && (solarSystem.GetNumberOfAttackableSuns() == 0) ) {
					foreach( var Q in GetComponentsInChildren < Quantum >( ) ) {
						if( (Q != null) && (Q.GetSolarSystem( ) == solarSystem) && (Q.quantumStatus != Quantum.MovementType.DYING) ) {
							Q.DisperdQuantum();								
						}
					}		
				}				
			}
		}
		
		foreach( var S in GetComponentsInChildren < Swarm >( ) ) {
			if( (S != null) && (S.GetSolarSystem() == null) ) {
				// clone refers to the swarm's own list, not a copy.
				List< GameObject > clone = S.quantumsSwarm;	
				for( int i = 0; i < clone.Count; ++i ) {
					GameObject go = clone[ i ];
					if( go != null ) {							
						Quantum Q = go.GetComponentInChildren < Quantum >( );
						if( (Q != null) && (Q.quantumStatus != Quantum.MovementType.DYING) ) {
							go.GetComponentInChildren < Quantum >( ).DisperdQuantum( );								
						}						
					}					
				}				
			}
		}
	
	}
	
	private bool CheckForWinner( ) {
		// In a tutorial no panel is shown and nothing is recorded.
		if (Common.isTutorial) {
			return false;
		}
		bool foundLevelWinner = false;
		bool foundLevelLoser = true;
		bool foundLevelEnemy = false;

		// foundLevelWinner is true only if a player-owned system and no other system still has
		// attackable suns, whatever their order. foundLevelLoser stays true only if no
		// player-owned system has any attackable suns.
		foreach( GameObject SS in SolarSystems) {
			// Here SolarSystem is read from SS itself, not from its children as in
			// CheckforDisperde.
			if (SS != null && SS.GetComponent<SolarSystem>().GetNumberOfAttackableSuns() > 0 ){
				if (SS.GetComponent<SolarSystem>().IsPlayerOwner ){
					foundLevelLoser = false;
					foundLevelWinner = !foundLevelEnemy;
				}
				else{
					foundLevelWinner = false;
					foundLevelEnemy = true;
				}
			}
		}	
		
		
		// debugWinner forces the win path. The level is still recorded and logged, but the
		// GPGManager report is skipped.
		if (foundLevelWinner == true || debugWinner == true ){
			PlayerPrefsManager.SetLastLevelPassed((int) Common.constellationToStart + 1);
			PanelWin.GetComponent<UIPanelLose>().Show();
			
			if(debugWinner == false) GPGManager.Instance.GPGForWinner(Common.constellationToStart,  Common.GameTime );
			if(GA!=null){
				// The label is the constellation's int padded to three digits, for example 5 gives
				// "005", followed by constellationToStart's own ToString.
				GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.LEVEL.ToString() , Common.GAAction.CONSTPASSED.ToString(),((int)Common.constellationToStart).ToString("D3")+Common.constellationToStart.ToString() , PlayerPrefsManager.GetAttemptCounter(Common.constellationToStart));
			}
			
			return true;
		}
		else{
			// It is a loss when no player-owned system holds attackable suns, which includes a
			// list with no non-null systems at all.
			if (foundLevelLoser == true ){				
				PanelLose.GetComponent<UIPanelLose>().Show();
				if(GA!=null){
					GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.LEVEL.ToString() , Common.GAAction.CONSTFAILED.ToString(),((int)Common.constellationToStart).ToString("D3")+Common.constellationToStart.ToString()  , PlayerPrefsManager.GetAttemptCounter(Common.constellationToStart));
				}
				
				return true;
			}
		}
		return false;
	}

	private void CheckEinsteinRosen( )
	{
		List < EinsteinRosen > EinsteinRosens = GetEinsteinRosens( );
		if( (EinsteinRosens != null) && (EinsteinRosens.Count > 0) ) {
			foreach( EinsteinRosen item in EinsteinRosens ) {
				foreach( var Q in GetComponentsInChildren < Quantum >( ) ) {
					// Only swarming quanta not yet suspended are moved. The flag keeps the same
					// quantum from being moved again by another wormhole in this loop.
					if( (Q != null) && Q.isActiveAndEnabled && (Q.quantumStatus == Quantum.MovementType.SWARMING) && !Q.EinstenRosenSuspended ) {
						Vector2 output;
						if( item.ContainsPoint( Q.gameObject.transform.position, out output ) ) {
							Q.EinstenRosenSuspended = true;
							// Assigning the Vector2 sum puts the quantum at z = 0, within 0.5
							// units of the exit point.
							Q.transform.position = output + 0.5f * Random.insideUnitCircle;
						}
					}
				}
			}
		}		
	}


	private void CheckBlackHole( )
	{
		if ( NumberOfBlackHoles == 0 ) {
			return;
		}
		
		List < SunCore > BlackHoles = GetBlackHoles( );
		if( (BlackHoles != null) && (BlackHoles.Count > 0) ) {
			foreach( SunCore item in BlackHoles ) {
				if( item.GetComponent < SunCore >( ).BlackHoleIsActive ) {
					foreach( var Q in GetComponentsInChildren < Quantum >( ) ) {
						if( (Q != null) && Q.isActiveAndEnabled && item.ContainsPoint( Q.gameObject.transform.position ) ) {
							Q.CollapseToAndDie( item.gameObject );
							// A non-player quantum that falls in sends its whole swarm back to its
							// nearest sun.
							if( (Q != null) && !Q.GetSolarSystem( ).IsPlayerOwner && (Q.swarm != null) ) {
								Q.swarm.BackToNearestSun( );
							}
						}
					}					
				}
			}
		}		
	}
	
	
	private void SunDestroyed(SolarSystem solarSystem, GameObject sun)
	{
		Vector2 position = sun.GetComponentInChildren < SunCore >( ).GetCurrentPosition( );
		
		solarSystem.sunDestroy.transform.position = position;
		solarSystem.sunDestroy.GetComponent < Animator >( ).Play( "SunBoom" );						
		PlaySunDestroyed();		

		foreach( var s in GetComponentsInChildren < Swarm >( ) ) 		
		{
			// && binds tighter than ||. A swarm with no destination therefore stops through the
			// first clause, and the second clause runs only when a destination exists.
			if( ( s != null ) && ( s.GetDestinationSun() == null ) || s.GetDestinationSun().GetComponentInChildren<SunCore>().GetIsDestroyed() )
			{
				s.StopSwarm( );
			}
		}	

		
		// Only attackable suns leave a black hole where they were destroyed.
		if( sun.GetComponentInChildren < SunCore >( ).IsAttackable ) {
			CreateBlackHole( position );		
		}
	}	
	

	private void SunBoomEffect( SolarSystem solarSystem, Vector2 position )
	{
		// A system without a sunBoom object gets neither the animation nor the sound.
		if( solarSystem.sunBoom != null ) {
			solarSystem.sunBoom.transform.position = position;
			solarSystem.sunBoom.GetComponent < Animator >( ).Play( "SunBoom" );
			PlaySunBoom( );
		}
	}
	
	
	public void DestroyQuantumsDueToMagnetar( Vector2 position )
	{
		foreach( var Q in GetComponentsInChildren < Quantum >( ) ) {
			if( (Q != null) && Q.isActiveAndEnabled ) {
				// Every swarming quantum gets a timer, and each other quantum has a 50 percent
				// chance of one. The delay is 2 × distance / 10, so a quantum 5 units away gets 1
				// second.
				if( ( Q.quantumStatus == Quantum.MovementType.SWARMING ) || (Random.Range(0f, 1f) < 0.5f) ) {
					float delay = 2f * ( ( position - Q.GetPosition( ) ).magnitude / 10f );
					Q.SetDestroyTimer( delay );
				}
				
			}
		}		
	}
}
