/*
 * Draws a string immediately with GUI calls, copying each glyph's quad from the font material's
 * main texture. All the work happens in the constructor, so it has to run inside OnGUI. Nothing is
 * drawn if the font has no texture, and characters the font lacks are skipped.
 */
using UnityEngine;


internal class TexturedGUILabel
{
	public TexturedGUILabel (Rect position, string text, Font font)
	{
		if (font.material.mainTexture) {
			float cursorX = 0f;
			float cursorY = 0f;
			for (int i = 0; i < text.Length; i++) {
				char character = text [i];
				CharacterInfo characterInfo;
				if (font.GetCharacterInfo (character, out characterInfo)) {
					// Index 32 is the space character, so only the cursor moves.
					if (characterInfo.index == 32) {
						cursorX += characterInfo.vert.width;
						// Together with the line above, this adds exactly characterInfo.width, the
						// glyph advance; for example vert.width 5 and width 7 add 7.
						cursorX += characterInfo.width - characterInfo.vert.width;
					} else {
						// A flipped glyph is stored rotated in the atlas, so the GUI matrix is
						// turned 90 degrees about the glyph origin and the rect and UVs are
						// negated. The saved matrix is then restored so later glyphs and GUI are
						// unaffected.
						if (characterInfo.flipped) {
							Matrix4x4 matrix = GUI.matrix;
							GUIUtility.RotateAroundPivot (90f, new Vector2 (position.x + cursorX + characterInfo.vert.x, position.y - characterInfo.vert.y));
							GUI.DrawTextureWithTexCoords (new Rect (position.x + cursorX + characterInfo.vert.x, cursorY + position.y - characterInfo.vert.y, -characterInfo.vert.height, -characterInfo.vert.width), font.material.mainTexture, new Rect (characterInfo.uv.x + characterInfo.uv.width, characterInfo.uv.y + characterInfo.uv.height, -characterInfo.uv.width, -characterInfo.uv.height));
							GUI.matrix = matrix;
						} else {
							GUI.DrawTextureWithTexCoords (new Rect (position.x + cursorX + characterInfo.vert.x, cursorY + position.y - characterInfo.vert.y, characterInfo.vert.width, -characterInfo.vert.height), font.material.mainTexture, characterInfo.uv);
						}
						cursorX += characterInfo.vert.width;
						cursorX += characterInfo.width - characterInfo.vert.width;
					}
				}
			}
		}
	}
}
