/*
 * Runs the colour-correction effect and the textured label outside the engine. Main sends the
 * effect its enable, render and disable messages through Send, which finds the named non-public
 * instance method by reflection and invokes it. It then builds a label from the command-line words
 * with the font CreateFont generates.
 */
using System.Reflection;
using UnityEngine;

// Does the engine's part for both scripts.
public static class Example
{
	public static void Main (string[] args)
	{
		ColorCorrectionBroforce effect = new ColorCorrectionBroforce { colorCorrectionSelectiveShader = new Shader { name = "selective colour" }, selectiveToColor = new Color (1f, 0.5f, 0f, 1f) };
		Example.Send (effect, "OnEnable");
		Example.Send (effect, "OnRenderImage", new RenderTexture { name = "source", width = 640, height = 480 }, new RenderTexture { name = "destination" });
		Example.Send (effect, "OnDisable");
		new TexturedGUILabel (new Rect (10f, 40f, 200f, 20f), string.Join (" ", args), Example.CreateFont ());
	}

	public static void Send (object target, string message, params object[] arguments)
	{
		// Only non-public instance methods match, so GetMethod gives null for a public or missing
		// name and the Invoke on it throws.
		target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (target, arguments);
	}

	// Printable ASCII in a 16 by 8 grid on the atlas, the capitals flipped.
	public static Font CreateFont ()
	{
		Font font = new Font { material = new Material (new Shader ()) { mainTexture = new Texture { name = "atlas" } }, characterInfo = new CharacterInfo [95] };
		for (int i = 0; i < 95; i++) {
			// 'A' (65) is i = 33, so column 33 % 16 = 1 and row 33 / 16 = 2, giving uv (0.0625,
			// 0.25, 0.0625, 0.125).
			font.characterInfo [i] = new CharacterInfo { index = i + 32, uv = new Rect (i % 16 / 16f, i / 16 / 8f, 1f / 16f, 1f / 8f), vert = new Rect (1f, 10f, 6f, -12f), width = 8f, flipped = char.IsUpper ((char) (i + 32)) };
		}
		return font;
	}
}
