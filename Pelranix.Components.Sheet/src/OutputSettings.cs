/*
 * Groups a drawing surface, a target rectangle, colors, brushes, a font, alignments and a text
 * direction into one value. Because it is a struct, each assignment copies the fields, but the
 * Graphics, Brush and Font references still point at the same shared objects.
 */
using System.Drawing;

namespace Pelranix.Components.Sheet {
    public struct OutputSettings {
        public Graphics Graphics;
        public Rectangle Bounds;

        public SheetAppearance SheetAppearance;

        public Color  ForeColor;
        public Color  Background;

        public Brush  ForegroundBrush;
        public Brush  BackgroundBrush;

        public Font   Font;

        public Alignment Alignment;
        public VerticalAlignment VerticalAlignment;

        public bool   RightToLeft;
    }

}
