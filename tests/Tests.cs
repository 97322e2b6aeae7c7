/*
 * Checks the effect and the label by capturing what the stub engine prints and comparing it with
 * the exact expected call sequence. xUnit makes a new instance for each test, so the constructor
 * points Console at a fresh writer and each test sees only its own lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
	private StringWriter output = new StringWriter ();

	public Tests ()
	{
		Console.SetOut (this.output);
	}

	[Fact]
	public void EffectCorrectsTheFrameWhileEnabledAndCopiesItAfterOnDisable ()
	{
		ColorCorrectionBroforce effect = new ColorCorrectionBroforce { colorCorrectionSelectiveShader = new Shader { name = "cc" }, depthCutOff = 0.5f, selectiveFromColor = new Color (1f, 0f, 0f, 1f) };
		RenderTexture source = new RenderTexture { name = "s" }, destination = new RenderTexture { name = "d" };
		Example.Send (effect, "OnEnable");
		Example.Send (effect, "OnRenderImage", source, destination);
		Example.Send (effect, "OnDisable");
		// After OnDisable the frame is expected to pass through the temporary with no material and
		// no properties set.
		Example.Send (effect, "OnRenderImage", source, destination);
		Assert.Equal ("Graphics.Blit (s, temporary)\n" +
			$"Material.SetColor (selColor, {effect.selectiveFromColor})\nMaterial.SetColor (targetColor, {Color.white})\n" +
			"Material.SetFloat (depthCutOff, 0.5)\nGraphics.Blit (temporary, d, cc)\nRenderTexture.ReleaseTemporary (temporary)\n" +
			"Graphics.Blit (s, temporary)\nGraphics.Blit (temporary, d)\nRenderTexture.ReleaseTemporary (temporary)\n", this.output.ToString ());
	}

	[Fact]
	public void LabelDrawsKnownGlyphsAtTheCursorTurningFlippedOnesAndNothingWithoutTexture ()
	{
		Font font = Example.CreateFont ();
		// The expected output skips 'é', which the font lacks, without moving the cursor, and
		// moves the cursor 8 for the space without drawing it, so 'c' lands at 10 + 3 × 8 + 1 =
		// 35.
		new TexturedGUILabel (new Rect (10f, 40f, 0f, 0f), "Ab\u00e9 c", font);
		font.material.mainTexture = null;
		// With no main texture this label is expected to draw nothing.
		new TexturedGUILabel (new Rect (), "Ab", font);
		Assert.Equal ("GUIUtility.RotateAroundPivot (90, Vector2 { x = 11, y = 30 })\n" +
			"GUI.DrawTextureWithTexCoords ((11, 30, 12, -6), atlas, (0.125, 0.375, -0.0625, -0.125))\n" +
			"GUI.matrix set\n" +
			"GUI.DrawTextureWithTexCoords ((19, 30, 6, 12), atlas, (0.125, 0.5, 0.0625, 0.125))\n" +
			"GUI.DrawTextureWithTexCoords ((35, 30, 6, 12), atlas, (0.1875, 0.5, 0.0625, 0.125))\n", this.output.ToString ());
	}
}
