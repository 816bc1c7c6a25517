/*
 * Swaps a child Image's sprite for one of the Sun sprites, chosen by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIisImageSun : MonoBehaviour {

    public Sprite[] Sun;

    public void SetSprite(int value) {
        GetComponentInChildren<Image>().sprite = Sun[value];
    }

}
