using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs in the editor too, so the material is created with HideAndDontSave and destroyed in
/// OnDisable to avoid leaking it.
/// </summary>
[ExecuteInEditMode]
public class GravitationalLensing : MonoBehaviour
{
	private Vector2 blackHoleSize;

	public float ratio = 1;

	public Shader gLensingShader = null; 
	public float radius; 

	private Material _material = null;

	protected Material material {
		get {
			if (_material == null)
			{
				_material = new Material(gLensingShader);
				_material.hideFlags = HideFlags.HideAndDontSave;
			}
			return _material;
		}
	}

	protected virtual void OnDisable()
	{
		if (_material)
		{
			DestroyImmediate(_material);
		}
		// The render targets are grown again on the next OnRenderImage.
		if (tempRender != null)
		{
			foreach (RenderTexture temp in tempRender)
				DestroyImmediate(temp);
			tempRender.Clear();
			newRenderTexture = true;
		}
	}

	// The gameObjects looking for blackholes!
	public List<GameObject> blackHoleObjects;
	private List<RenderTexture> tempRender;
	private RenderTexture elabTexture;

	void Start()
	{
		// Materials
		tempRender = new List<RenderTexture>();

		// This size is stored but never read.
		blackHoleSize = new Vector2(800,480);

	}

	private bool newRenderTexture = true;

	// The object adds itself to the array in its start function
	public void AddBlackHole(GameObject newBlackHole)
	{
		blackHoleObjects.Add(newBlackHole);
		// Render targets are grown lazily on the next OnRenderImage, when the source size is
		// known.
		newRenderTexture = true;
	}

	void OnRenderImage (RenderTexture source, RenderTexture destination) {

		// Zoom effect - adapt radius according to current zoom
		float planeRadius;

		// Dividing by the zoom keeps the lens radius constant in world terms as the camera zooms.
		if (GetComponent<Zoomer>() != null)
			planeRadius = radius / GetComponent<Zoomer>().actualZoom;
		else
			planeRadius = radius;

		// if no array is set, or no trigger, pass the image through and return!
		if (blackHoleObjects.Count == 0) {
			Graphics.Blit (source, destination);
			return;
		}

		if (newRenderTexture) {

			// Needs one texture per black hole plus one for the input: with 3 holes,
			// tempRender[0..3]. Textures are never shrunk or resized if the screen size changes.
			while (tempRender.Count < blackHoleObjects.Count + 1) {
				RenderTexture temp = new RenderTexture (source.width, source.height, source.depth, source.format);
				temp.filterMode = FilterMode.Point;
				tempRender.Add (temp);
			}

			newRenderTexture = false;
		}
		
		// render passes
		Graphics.Blit (source, tempRender[0]);
		// Passes are chained, so each hole distorts the output of the previous one, and the final
		// image has every hole applied.
		for (int i = 0; i < blackHoleObjects.Count; i++) {

			GameObject bH = blackHoleObjects [i];

			if ((gLensingShader) && (material)) {
				/// Calculate new vector

				Vector2 pos_cam = new Vector2(
					GetComponent<Camera>().WorldToScreenPoint(bH.transform.position).x / GetComponent<Camera>().pixelWidth,
					GetComponent<Camera>().WorldToScreenPoint(bH.transform.position).y / GetComponent<Camera>().pixelHeight
				); 

				/// Send the values to the Shader
				material.SetVector("_Position", new Vector2(pos_cam.x, pos_cam.y));
				material.SetFloat("_Ratio", ratio);
				material.SetVector("_BHPosition0", new Vector2(-pos_cam.x, -pos_cam.y));
				material.SetVector("_BHPosition1", new Vector2(-pos_cam.x, pos_cam.y));
				material.SetVector("_BHPosition2", new Vector2(pos_cam.x, -pos_cam.y)); 
				material.SetVector("_BHPosition3", new Vector2(pos_cam.x, pos_cam.y));
				material.SetFloat("_Rad", planeRadius / 100);
				material.SetFloat("_Distance", Vector3.Distance(bH.transform.position, transform.position));

				//Each black hole is put here with its own render texture
				Graphics.Blit (tempRender [i], tempRender[i+1], material);

			}
		}

		// The last texture in the list is used; if the list grew larger than this frame's pass
		// count, that texture holds an earlier result.
		Graphics.Blit (tempRender[tempRender.Count - 1], destination);
	}
}
