/*
 * Copies each rendered frame into a temporary texture, then blits it to the destination through a
 * material built from the assigned shader, passing the from-color, to-color and depth cut-off as
 * shader parameters. Start and OnEnable create the material only when it is absent, and OnDisable
 * destroys it. Unity's null check treats a destroyed object as null, so re-enabling builds a fresh
 * material. If no material exists, the frame is passed through unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Contrast Stretch")]
public class ColorCorrectionBroforce : MonoBehaviour
{
	protected Material CreateMaterial (Shader shader)
	{
		Material material = new Material (shader);
		// DontSave keeps the material out of saved scenes, so it has to be destroyed by hand,
		// which OnDisable does.
		material.hideFlags = HideFlags.DontSave;
		return material;
	}

	protected void Start ()
	{
		if (this.selectiveCcMaterial == null) {
			this.selectiveCcMaterial = this.CreateMaterial (this.colorCorrectionSelectiveShader);
		}
	}

	private void Awake ()
	{
	}

	private void OnEnable ()
	{
		if (this.selectiveCcMaterial == null) {
			this.selectiveCcMaterial = this.CreateMaterial (this.colorCorrectionSelectiveShader);
		}
	}

	private void OnDisable ()
	{
		if (this.selectiveCcMaterial) {
			UnityEngine.Object.DestroyImmediate (this.selectiveCcMaterial);
		}
	}

	private void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		// The temporary texture matches the source size and is released on both branches below.
		RenderTexture renderTexture = RenderTexture.GetTemporary (source.width, source.height);
		Graphics.Blit (source, renderTexture);
		if (this.selectiveCcMaterial != null) {
			this.selectiveCcMaterial.SetColor ("selColor", this.selectiveFromColor);
			this.selectiveCcMaterial.SetColor ("targetColor", this.selectiveToColor);
			this.selectiveCcMaterial.SetFloat ("depthCutOff", this.depthCutOff);
			Graphics.Blit (renderTexture, destination, this.selectiveCcMaterial);
			RenderTexture.ReleaseTemporary (renderTexture);
		} else {
			Graphics.Blit (renderTexture, destination);
			RenderTexture.ReleaseTemporary (renderTexture);
		}
	}

	public bool selectiveCc = false;

	public float depthCutOff = 0f;

	public Color selectiveFromColor = Color.white;

	public Color selectiveToColor = Color.white;

	public bool updateTextures = true;

	public Shader colorCorrectionSelectiveShader = null;

	private Material selectiveCcMaterial;
}
