/*
 * Runs the tutorial as twelve steps, each a GameObject in Steps that is shown alone after HideAll.
 * Some steps follow the previous one on an Invoke timer. Others fire from Update when the Universe
 * reaches a condition, such as the player owning four suns or a given number of black holes. From
 * Show1 on, Showed[i] guards each step so it runs once, even though Update keeps calling it every
 * frame. Show1 also adds three solar systems, and the last step posts the tutorial achievement.
 */
using UnityEngine;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

public class UITutorial : MonoBehaviour {

    public Universe Universe;

    public GameObject[] Steps;
    /// <summary>
    /// Indexed like Steps and needing at least twelve entries; an entry already true skips that
    /// step.
    /// </summary>
    public bool[] Showed;

    // Use this for initialization
    void Start () {
        HideAll();
        // Show0 has no Showed guard; it runs only from Start.
        Show0();
    }

    void HideAll() {
        foreach(GameObject item in Steps) {
            if(item != null) {
                item.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update () {
        // These checks run every frame; the Showed guards turn repeat calls into no-ops.
        if(this.Universe.IsAtLeastOneQuantumSelected()) {
            Show3();
        }

        if(this.Universe.GetNumberOfSunsForPlayer() == 4) {
            Show5();
        }

        if(this.Universe.GetNumberOfActiveSunsForPlayer() == 4) {
            Show6();
        }

        // Counts are compared with ==, so a step fires only on a frame where the count is exactly
        // that value.
        if(this.Universe.GetBlackHoles().Count == 1) {
            Show8();
        }

        if(this.Universe.GetBlackHoles().Count == 3) {
            Show11();
        }

    }

    public void Show0() {
        Steps[0].SetActive(true);
        // Invoke finds the method by its name string, so renaming a ShowN method breaks its timer
        // without a compile error.
        Invoke("Show1", 4f);
    }

    void Show1() {
        if(Showed[1]) return;
        HideAll();
        Steps[1].SetActive(true);

        // Adds systems at indices 1 to 3: one above the origin and one to each side.
        this.Universe.AddSolarSystem(1, new Vector2(0, 3), false, true, false);
        this.Universe.AddSolarSystem(2, new Vector2(3, 2), false, true, false);
        this.Universe.AddSolarSystem(3, new Vector2(-3, 2), false, true, false);

        Invoke("Show2", 4f);
        Showed[1] = true;
    }

    void Show2() {
        if(Showed[2]) return;
        HideAll();
        Steps[2].SetActive(true);
        Showed[2] = true;
    }

    void Show3() {
        if(Showed[3]) return;
        HideAll();
        Steps[3].SetActive(true);
        Invoke("Show4", 3f);
        Showed[3] = true;
    }
    void Show4() {
        if(Showed[4]) return;
        HideAll();
        Steps[4].SetActive(true);
        Showed[4] = true;
    }

    void Show5() {
        if(Showed[5]) return;
        HideAll();
        Steps[5].SetActive(true);
        Showed[5] = true;
    }

    void Show6() {
        if(Showed[6]) return;
        HideAll();
        Steps[6].SetActive(true);
        Showed[6] = true;
        Invoke("Show7", 3f);
    }

    void Show7() {
        if(Showed[7]) return;
        HideAll();
        Steps[7].SetActive(true);
        Showed[7] = true;
    }

    void Show8() {
        if(Showed[8]) return;
        HideAll();
        Steps[8].SetActive(true);
        Showed[8] = true;
        Invoke("Show9", 3f);
    }

    void Show9() {
        if(Showed[9]) return;
        HideAll();
        Steps[9].SetActive(true);
        Showed[9] = true;
        Invoke("Show10", 5f);
    }

    void Show10() {
        if(Showed[10]) return;
        HideAll();
        Steps[10].SetActive(true);
        Showed[10] = true;
        // Clears the screen 3 seconds after step 10 unless Show11 cancels it first.
        Invoke("HideAll", 3f);
    }

    void Show11() {
        if(Showed[11]) return;
        // Cancelling the pending HideAll keeps step 11 from being hidden right after it appears.
        CancelInvoke("HideAll");
        HideAll();
        Steps[11].SetActive(true);
        Showed[11] = true;

        GPGManager.Instance.Post_achievement_tutorial();
    }

}
