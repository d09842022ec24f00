/*
 * Provides a shared base for output methods that draw cell content. Subclasses supply drawing,
 * height and width logic. The base holds one StringFormat set up for non-wrapping,
 * character-trimmed text, with left and top as default alignments. ConvertAlignment and
 * ConvertVerticalAlignment map the component's alignment enums to GDI+ StringAlignment.
 * BaseTextOutput applies those conversions to the shared StringFormat and draws the text into the
 * settings' bounds. OnChanged raises Changed so listeners can react when a subclass alters its
 * configuration.
 */
using System;
using System.Drawing;

namespace Pelranix.Components.Sheet
{
	public abstract class BaseOutputMethod : IOutputMethod
	{
		protected StringFormat m_StringFormat;
		protected Alignment m_DefaultAlignment;
		protected VerticalAlignment m_DefaultVerticalAlignment;

		public abstract void Output(OutputSettings settings, object data);
		public abstract HeightDependency GetHeightDependency();
		public abstract int GetHeight(OutputSettings settings, int width, object data);
		public abstract int GetOptimalWidth(OutputSettings settings, object data);
		public event EventHandler Changed;

		public BaseOutputMethod()
		{
			m_StringFormat = new StringFormat();
			m_StringFormat.Trimming = StringTrimming.Character;
			m_StringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			m_DefaultAlignment = Alignment.Left;
			m_DefaultVerticalAlignment = VerticalAlignment.Top;
		}

		public virtual bool HasHooverAction
		{
			get { return false; }
		}

		public virtual bool HasToolTips
		{
			get { return false; }
		}

		protected void OnChanged()
		{
			// Changed is raised with null as its event args, so handlers must not read the args.
			if (Changed != null)
				Changed(this, null);
		}

		/// <summary>
		/// Default is first replaced by m_DefaultAlignment, which the constructor sets to Left, so
		/// Default yields Near. Left and Near map to Near, Center to Center, and Right and Far to
		/// Far. Any other value falls back to Near.
		/// </summary>
		protected StringAlignment ConvertAlignment(Alignment align)
		{
			if (align == Alignment.Default)
				align = m_DefaultAlignment;

			switch (align)
			{
				case Alignment.Default:
				case Alignment.Left:
				case Alignment.Near:
					return StringAlignment.Near;
				case Alignment.Center:
					return StringAlignment.Center;
				case Alignment.Right:
				case Alignment.Far:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}

		/// <summary>
		/// Works like ConvertAlignment: Default becomes the Top default and so Near, Center maps to
		/// Center, and Bottom maps to Far.
		/// </summary>
		protected StringAlignment ConvertVerticalAlignment(VerticalAlignment align)
		{
			if (align == VerticalAlignment.Default)
				align = m_DefaultVerticalAlignment;
			
			switch (align)
			{
				case VerticalAlignment.Default:
				case VerticalAlignment.Top:
					return StringAlignment.Near;
				case VerticalAlignment.Center:
					return StringAlignment.Center;
				case VerticalAlignment.Bottom:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}

		protected void BaseTextOutput(OutputSettings settings, string text)
		{
			// Werte müssen in der Funktion gesetzt werden, weil noch mehere Threads
			// auf das obere m_StringFormat zugreifen können.

			m_StringFormat.Alignment = ConvertAlignment(settings.Alignment);
			m_StringFormat.LineAlignment = ConvertVerticalAlignment(settings.VerticalAlignment);
			settings.Graphics.DrawString(text, settings.Font, settings.ForegroundBrush, settings.Bounds, m_StringFormat);
		}
	}
}
