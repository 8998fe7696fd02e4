// Stand-in for the Java runtime's java.awt: components, layouts and listeners keep what is set on them; nothing is drawn.
using System;
using System.Collections.Generic;

namespace java.awt.image
{
	public interface ImageObserver { }
}

namespace java.awt.@event
{
	public class ActionEvent : java.lang.Object
	{
		private readonly object source;
		public ActionEvent(object source) { this.source = source; }
		public object getSource() { return source; }
	}
	public interface ActionListener { void actionPerformed(ActionEvent e); }

	public class WindowEvent : java.lang.Object
	{
		private readonly java.awt.Window window;
		public WindowEvent(java.awt.Window window) { this.window = window; }
		public java.awt.Window getWindow() { return window; }
	}
	public interface WindowListener { void windowClosing(WindowEvent e); }
	public abstract class WindowAdapter : java.lang.Object, WindowListener
	{
		public virtual void windowClosing(WindowEvent e) { }
	}
}

namespace java.awt
{
	public class Color : java.lang.Object
	{
		public static readonly Color white = new Color(0xffffff);
		public static readonly Color lightGray = new Color(0xc0c0c0);
		private readonly int rgb;
		public Color(int rgb) { this.rgb = rgb & 0xffffff; }
		public int getRGB() { return unchecked((int)0xff000000) | rgb; }
	}

	public class Font : java.lang.Object
	{
		private readonly string name;
		private readonly int style, size;
		public Font(string name, int style, int size) { this.name = name; this.style = style; this.size = size; }
		public string getName() { return name; }
		public int getStyle() { return style; }
		public int getSize() { return size; }
	}

	public class Dimension : java.lang.Object
	{
		public int width, height;
		public Dimension(int width, int height) { this.width = width; this.height = height; }
	}

	public class Insets : java.lang.Object
	{
		public int top, left, bottom, right;
		public Insets(int top, int left, int bottom, int right) { this.top = top; this.left = left; this.bottom = bottom; this.right = right; }
	}

	public abstract class Graphics : java.lang.Object
	{
		public abstract void setColor(Color c);
		public abstract void fillRect(int x, int y, int width, int height);
		public abstract bool drawImage(Image img, int x, int y, image.ImageObserver observer);
	}

	public abstract class Component : java.lang.Object, image.ImageObserver
	{
		private Color background, foreground;
		private Font font;
		private Dimension size = new Dimension(0, 0);
		private bool visible = true;
		internal Container parent;

		public virtual Color getBackground() { return background ?? parent?.getBackground(); }
		public virtual void setBackground(Color c) { background = c; }
		public virtual Color getForeground() { return foreground ?? parent?.getForeground(); }
		public virtual void setForeground(Color c) { foreground = c; }
		public virtual Font getFont() { return font ?? parent?.getFont(); }
		public virtual void setFont(Font f) { font = f; }
		public virtual Dimension getSize() { return new Dimension(size.width, size.height); }
		public virtual void setSize(int width, int height) { size = new Dimension(width, height); }
		public virtual void setSize(Dimension d) { setSize(d.width, d.height); }
		public virtual Dimension getPreferredSize() { return getSize(); }
		public virtual Dimension getMinimumSize() { return getSize(); }
		public virtual bool isVisible() { return visible; }
		public virtual void setVisible(bool b) { visible = b; }
		public virtual void paint(Graphics g) { }
	}

	public class Container : Component
	{
		private readonly List<Component> components = new List<Component>();
		private readonly Dictionary<Component, object> constraints = new Dictionary<Component, object>();
		private readonly object layout;

		public Container() { }
		public Container(object layout) { this.layout = layout; }

		public virtual Component add(Component c) { return add(c, null); }
		public virtual Component add(Component c, object constraint)
		{
			// Here a component already in another container is not removed from it. java.awt
			// removes it from its old parent first.
			components.Add(c);
			constraints[c] = constraint;
			c.parent = this;
			return c;
		}
		public virtual Component getComponent(int i)
		{
			if (i < 0 || i >= components.Count) throw new java.lang.IndexOutOfBoundsException("No such child: " + i);
			return components[i];
		}
		public virtual int countComponents() { return components.Count; }
		public virtual object getLayout() { return layout; }
		public virtual object getConstraints(Component c) { return constraints[c]; }

		/// <summary>A size that holds the preferred sizes of the components one under another.</summary>
		public override Dimension getPreferredSize()
		{
			// The layout object plays no part here. In java.awt, the layout manager computes the
			// preferred size.
			int w = 0, h = 0;
			foreach (Component c in components)
			{
				Dimension d = c.getPreferredSize();
				w = Math.Max(w, d.width);
				h += d.height;
			}
			return new Dimension(w, h);
		}
	}

	public class Panel : Container
	{
		public Panel(object layout) : base(layout) { }
	}

	public class Window : Container
	{
		private static readonly List<Window> windows = new List<Window>();
		private readonly List<@event.WindowListener> listeners = new List<@event.WindowListener>();
		private bool shown;

		public Window()
		{
			setVisible(false);
			lock (windows) windows.Add(this);
		}
		public static Window[] getWindows() { lock (windows) return windows.ToArray(); }
		public virtual void addWindowListener(@event.WindowListener l) { listeners.Add(l); }
		public virtual void pack() { setSize(getPreferredSize()); }
		public virtual void show() { shown = true; setVisible(true); }
		public virtual bool isShowing() { return shown && isVisible(); }
		public virtual void dispose() { setVisible(false); }
		/// <summary>What the window system does when the user closes the window.</summary>
		public virtual void close()
		{
			foreach (@event.WindowListener l in listeners.ToArray()) l.windowClosing(new @event.WindowEvent(this));
		}
	}

	public class Frame : Window
	{
		private readonly string title;
		private bool resizable = true;
		public Frame(string title) { this.title = title; }
		public virtual string getTitle() { return title; }
		public virtual void setResizable(bool b) { resizable = b; }
		public virtual bool isResizable() { return resizable; }
	}

	public class Label : Component
	{
		private readonly string text;
		private readonly int alignment;
		public Label(string text, int alignment) { this.text = text; this.alignment = alignment; }
		public virtual string getText() { return text; }
		public virtual int getAlignment() { return alignment; }
	}

	public class TextComponent : Component
	{
		private readonly string text;
		private bool editable = true;
		protected TextComponent(string text) { this.text = text; }
		public virtual string getText() { return text; }
		public virtual void setEditable(bool b) { editable = b; }
		public virtual bool isEditable() { return editable; }
	}

	public class TextArea : TextComponent
	{
		public TextArea(string text) : base(text) { }
	}

	public class Button : Component
	{
		private readonly string label;
		private readonly List<@event.ActionListener> listeners = new List<@event.ActionListener>();
		public Button(string label) { this.label = label; }
		public virtual string getLabel() { return label; }
		public virtual void addActionListener(@event.ActionListener l) { listeners.Add(l); }
		/// <summary>What the window system does when the user presses the button.</summary>
		public virtual void click()
		{
			foreach (@event.ActionListener l in listeners.ToArray()) l.actionPerformed(new @event.ActionEvent(this));
		}
	}

	public class FlowLayout : java.lang.Object { }

	public class GridBagConstraints : java.lang.Object, java.lang.Cloneable.__Interface
	{
		/// <summary>
		/// anchor starts at 0 here, while java.awt's GridBagConstraints starts it at CENTER.
		/// </summary>
		public int anchor, fill, gridheight = 1, gridwidth = 1;
		public double weightx;
		public Insets insets = new Insets(0, 0, 0, 0);
	}

	public class GridBagLayout : java.lang.Object
	{
		private readonly Dictionary<Component, GridBagConstraints> constraints = new Dictionary<Component, GridBagConstraints>();
		public virtual void setConstraints(Component c, GridBagConstraints g) { constraints[c] = (GridBagConstraints)g.clone(); }
		/// <summary>
		/// Returns the stored object itself and throws KeyNotFoundException for a component that
		/// was never set. java.awt returns a copy and uses default constraints for such a
		/// component.
		/// </summary>
		public virtual GridBagConstraints getConstraints(Component c) { return constraints[c]; }
	}

	/// <summary>An image made from GIF bytes: it knows its size from the GIF header.</summary>
	public abstract class Image : java.lang.Object
	{
		public abstract int getWidth(image.ImageObserver observer);
		public abstract int getHeight(image.ImageObserver observer);
	}

	internal sealed class GifImage : Image
	{
		private readonly int width, height;
		internal GifImage(byte[] data)
		{
			bool gif = data != null && data.Length >= 10 && data[0] == 'G' && data[1] == 'I' && data[2] == 'F';
			// Width and height are read little-endian from bytes 6 to 9 of the GIF header, and any
			// other data gives -1. java.awt's Toolkit also decodes formats such as PNG and JPEG.
			width = gif ? data[6] | data[7] << 8 : -1;
			height = gif ? data[8] | data[9] << 8 : -1;
		}
		public override int getWidth(image.ImageObserver observer) { return width; }
		public override int getHeight(image.ImageObserver observer) { return height; }
	}

	public abstract class Toolkit : java.lang.Object
	{
		private static readonly Toolkit toolkit = new DefaultToolkit();
		public static Toolkit getDefaultToolkit() { return toolkit; }
		public virtual Image createImage(byte[] data) { return new GifImage(data); }
		private sealed class DefaultToolkit : Toolkit { }
	}

	public class MediaTracker : java.lang.Object
	{
		private readonly List<Image> images = new List<Image>();
		public MediaTracker(Component component) { }
		public virtual void addImage(Image image, int id) { images.Add(image); }
		public virtual void removeImage(Image image, int id) { images.Remove(image); }
		/// <summary>
		/// Returns at once, unlike java.awt, which blocks until the tracked images are loaded.
		/// </summary>
		public virtual void waitForAll() { }
	}
}
