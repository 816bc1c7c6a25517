/*
 * On-screen virtual joystick. Pointer down and drag turn the touch position inside this object's
 * Image into InputDirection, a vector of length at most 1, and move the child knob to match.
 * Pointer up resets both to zero.
 */
using UnityEngine;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.EventSystems; //required when Using UI elements.

public class VJHandler : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    private Image joyContainer;
    private Image joystick;
    public Vector3 InputDirection;

	void Start () 
    {
        joyContainer = GetComponent<Image>();
        // The knob must be the first child and must carry an Image.
        joystick = transform.GetChild(0).GetComponent<Image>();
        InputDirection = Vector3.zero;
	}

    public void OnDrag(PointerEventData ped)
    {

        Vector2 pos = Vector2.zero;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            joyContainer.rectTransform,
            ped.position,
            ped.pressEventCamera,
            out pos);

        pos.x = (pos.x / joyContainer.rectTransform.sizeDelta.x);
        pos.y = (pos.y / joyContainer.rectTransform.sizeDelta.y);

        // Maps the fraction of the container's size to -1..1 by pivot. With pivot 0, size 200 and
        // local point (150, 100), the fractions 0.75 and 0.5 become 0.5 and 0. With pivot 1 local
        // points are negative, so -50 gives -0.25, then 0.5.
        float x = (joyContainer.rectTransform.pivot.x == 1) ? 
            pos.x * 2 + 1 : pos.x * 2 - 1;
        float y = (joyContainer.rectTransform.pivot.y == 1) ? 
            pos.y * 2 + 1 : pos.y * 2 - 1;

        InputDirection = new Vector3(x, y, 0);

        // Clamping to length 1 keeps diagonal drags from exceeding full strength.
        InputDirection = (InputDirection.magnitude > 1) ? 
            InputDirection.normalized : InputDirection;

        // The knob moves at most a third of the container's size; the 0.5 above puts it about 33.3
        // units right in a 200-wide container.
        joystick.rectTransform.anchoredPosition = 
            new Vector3(InputDirection.x * (joyContainer.rectTransform.sizeDelta.x / 3), 
                InputDirection.y * joyContainer.rectTransform.sizeDelta.y / 3);
    }

    public void OnPointerDown(PointerEventData ped)
    {
        // Reusing OnDrag makes a tap register a direction without any movement.
        OnDrag(ped);
    }

    public void OnPointerUp(PointerEventData ped)
    {
        InputDirection = Vector3.zero;
        joystick.rectTransform.anchoredPosition = Vector3.zero;
    }
}
