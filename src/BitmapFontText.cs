using System;
using UnityEngine;

// Text drawn with the game's bitmap font. The font's art is missing, so every glyph has the same
// placeholder advance and line height; the layout is real.
public class BitmapFontText : MonoBehaviour
{
    private const int glyphAdvance = 16;
    private const int lineHeight = 32;

    // Lines wrap between words so that none is wider than this, where a word allows.
    public int pixelLineWidth;
    public String text;
    public int numPixelsWide;
    // The lowest pixel's offset from the origin at the top of the first line, with y up.
    public int numPixelsBelowOrigin;

    // A null string clears the text.
    public void SetText(String newText)
    {
        text = newText;
        numPixelsWide = 0;
        int numLines = 0;

        if (newText != null)
        {
            foreach (String paragraph in newText.Split('\n'))
            {
                numLines++;
                int lineLength = 0;

                foreach (String word in paragraph.Split(' '))
                {
                    if (lineLength == 0)
                    {
                        lineLength = word.Length;
                    }
                    else if ((lineLength + 1 + word.Length) * glyphAdvance <= pixelLineWidth)
                    {
                        lineLength += 1 + word.Length;
                    }
                    else
                    {
                        numLines++;
                        lineLength = word.Length;
                    }

                    numPixelsWide = Math.Max(numPixelsWide, lineLength * glyphAdvance);
                }
            }
        }

        numPixelsBelowOrigin = -numLines * lineHeight;
    }
}
