using UnityEngine;

/// <summary>
/// Receives the pointer in world coordinates from MouseDown.
/// </summary>
public interface IMouseHandler
{
    void MouseDown(Vector2 position);

    void MouseDrag(Vector2 position);

    void MouseUp(Vector2 position);
}
