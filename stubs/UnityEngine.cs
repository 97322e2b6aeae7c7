// A stand-in for the Unity engine, with only the members that src/ uses. It renders nothing
// and prints each call that its renderer and GUI get as a line.
using System;

#pragma warning disable 660, 661, 9113
namespace UnityEngine
{
	public class ExecuteInEditModeAttribute : Attribute
	{
	}

	public class AddComponentMenuAttribute (string menuName) : Attribute
	{
	}

	public enum HideFlags
	{
		DontSave = 1
	}

	public class Object
	{
		public string name;
		public HideFlags hideFlags;
		private bool destroyed;

		public static void DestroyImmediate (Object obj)
		{
			obj.destroyed = true;
		}

		public static implicit operator bool (Object obj)
		{
			return (object) obj != null && !obj.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			return a ? (object) a == b : !b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override string ToString ()
		{
			return this.name;
		}
	}

	public class MonoBehaviour : Object
	{
	}

	public class Shader : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Material (Shader shader)
		{
			this.name = shader.name;
		}

		/// <summary>
		/// SetColor and SetFloat only print and store nothing, unlike Unity's, which set the shader
		/// property.
		/// </summary>
		public void SetColor (string name, Color value)
		{
			Console.WriteLine ($"Material.SetColor ({name}, {value})");
		}

		public void SetFloat (string name, float value)
		{
			Console.WriteLine ($"Material.SetFloat ({name}, {value})");
		}
	}

	public class RenderTexture : Texture
	{
		public int width, height;

		public static RenderTexture GetTemporary (int width, int height)
		{
			return new RenderTexture { name = "temporary", width = width, height = height };
		}

		public static void ReleaseTemporary (RenderTexture temp)
		{
			Console.WriteLine ($"RenderTexture.ReleaseTemporary ({temp})");
		}
	}

	public static class Graphics
	{
		/// <summary>
		/// Copies no pixels, unlike Unity, which renders source into dest through the material; it
		/// only prints.
		/// </summary>
		public static void Blit (Texture source, RenderTexture dest, Material mat = null)
		{
			Console.WriteLine ($"Graphics.Blit ({source}, {dest}{(mat ? ", " + mat : "")})");
		}
	}

	public record struct Color (float r, float g, float b, float a)
	{
		public static readonly Color white = new Color (1f, 1f, 1f, 1f);
	}

	public record struct Vector2 (float x, float y);

	public record struct Rect (float x, float y, float width, float height)
	{
		public override string ToString ()
		{
			return $"({this.x}, {this.y}, {this.width}, {this.height})";
		}
	}

	public struct Matrix4x4
	{
	}

	public struct CharacterInfo
	{
		public int index;
		public Rect uv, vert;
		public float width;
		public bool flipped;
	}

	public class Font : Object
	{
		public Material material;
		public CharacterInfo[] characterInfo;

		public bool GetCharacterInfo (char ch, out CharacterInfo info)
		{
			int i = Array.FindIndex (this.characterInfo, c => c.index == ch);
			info = i < 0 ? default (CharacterInfo) : this.characterInfo [i];
			return i >= 0;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// The getter gives a new matrix each time and the setter drops its value, unlike Unity's
		/// GUI.matrix, which holds the current GUI transform.
		/// </summary>
		public static Matrix4x4 matrix {
			get { return new Matrix4x4 (); }
			set { Console.WriteLine ("GUI.matrix set"); }
		}

		public static void DrawTextureWithTexCoords (Rect position, Texture image, Rect texCoords)
		{
			Console.WriteLine ($"GUI.DrawTextureWithTexCoords ({position}, {image}, {texCoords})");
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
			Console.WriteLine ($"GUIUtility.RotateAroundPivot ({angle}, {pivotPoint})");
		}
	}
}
