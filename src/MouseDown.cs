/*
 * Forwards mouse press, drag and release on this object's collider to an IMouseHandler component
 * on the handler object, with the pointer converted to world coordinates through the camera. If no
 * camera is assigned, the first one FindObjectOfType returns is kept for later events. A missing
 * camera or handler throws an exception.
 */
using System;
using UnityEngine;


	public class MouseDown : MonoBehaviour
	{
		public Camera camera;

		public GameObject handler;
		// Use this for initialization
		void Start()
		{
		}
		
		// Update is called once per frame
		void Update()
		{
		}
		void OnMouseDrag()
		{
			
			if(camera == null) {
				camera = FindObjectOfType<Camera>();
				
				if(camera == null) {
					throw new Exception("No camera set");
				}
			}
			
			
			if(handler == null) 
			{
				throw new Exception("No handler set");
			}
			
			Vector3 mouse = camera.ScreenToWorldPoint(Input.mousePosition);

			// A handler object without an IMouseHandler component receives nothing, and no error
			// is raised.
			IMouseHandler mouseHandler = handler.GetComponent<IMouseHandler>();
			
			if(mouseHandler != null)
			{
				mouseHandler.MouseDrag(mouse);
			}
		}

		void OnMouseUp()
		{
			if(camera == null) {
				camera = FindObjectOfType<Camera>();
				
				if(camera == null) {
					throw new Exception("No camera set");
				}
			}
			
			
			if(handler == null) 
			{
				throw new Exception("No handler set");
			}
			
			Vector3 mouse = camera.ScreenToWorldPoint(Input.mousePosition);
			IMouseHandler mouseHandler = handler.GetComponent<IMouseHandler>();
			
			if(mouseHandler != null)
			{
				mouseHandler.MouseUp(mouse);
			}
		}
		
		public void OnMouseDown()
		{
            // Only the press checks for UI. A drag or release that began over UI still reaches the
            // handler.
            if (Common.IsPointerOverUIObject())
                return;
            
			if(camera == null) {
				camera = FindObjectOfType<Camera>();
				
				if(camera == null) {
					throw new Exception("No camera set");
				}
			}


			if(handler == null) 
			{
				throw new Exception("No handler set");
			}

			Vector3 mouse = camera.ScreenToWorldPoint(Input.mousePosition);
			IMouseHandler mouseHandler = handler.GetComponent<IMouseHandler>();

			if(mouseHandler != null)
			{
				mouseHandler.MouseDown(mouse);
			}
		}
	}
