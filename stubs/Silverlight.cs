// A plain stand-in of Silverlight's System.Windows: the application, the elements that the
// .xaml files use and LoadComponent, which builds a .xaml onto its component. What only a
// renderer needs (styles, fonts, margins, rows) is passed over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        static readonly XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();
        /// <summary>
        /// Nothing in this stub raises UnhandledException.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.Split(";component/");
            Build(component, ReadXaml(Assembly.Load(parts[0].TrimStart('/')), parts[1]), component);
        }

        internal static XElement ReadXaml(Assembly assembly, string path)
        {
            return XElement.Load(assembly.GetManifestResourceStream(path.TrimStart('/')));
        }

        internal static Type ClassOf(XElement xaml, Assembly assembly)
        {
            return assembly.GetType((string)xaml.Attribute(x + "Class"), true);
        }

        /// <summary>
        /// Unlike Silverlight's parser, this skips values starting with "{" (markup extensions) and
        /// attributes that name no property or event of the type, such as attached ones, without
        /// error.
        /// </summary>
        static void Build(object target, XElement xaml, object component)
        {
            var type = target.GetType();
            foreach (var attribute in xaml.Attributes())
            {
                if (attribute.Name == x + "Name")
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                var property = type.GetProperty(attribute.Name.LocalName);
                var handler = type.GetEvent(attribute.Name.LocalName);
                if (handler != null)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else if (property != null && property.CanWrite && !attribute.Value.StartsWith("{"))
                    property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
            }
            var content = type.GetCustomAttribute<DefaultPropertyAttribute>()?.Name;
            foreach (var element in xaml.Elements())
            {
                var name = element.Name.LocalName.Split('.');
                if (name.Length == 2)
                    Add(target, name[1], element.Elements(), component);
                else if (content != null)
                    Add(target, content, new[] { element }, component);
            }
        }

        static void Add(object target, string propertyName, IEnumerable<XElement> elements, object component)
        {
            var property = target.GetType().GetProperty(propertyName);
            foreach (var element in elements)
            {
                var namespaceName = element.Name.NamespaceName;
                var type = typeof(Application).Assembly.GetType((namespaceName.StartsWith("clr-namespace:")
                    ? namespaceName.Substring(14).Split(';')[0] : typeof(Panel).Namespace) + "." + element.Name.LocalName);
                // Silverlight fails on an element type it cannot resolve. This stub drops the
                // element and everything under it.
                if (property == null || type == null)
                    continue;
                var child = Activator.CreateInstance(type);
                Build(child, element, component);
                if (property.GetValue(target) is IList list)
                    list.Add(child);
                else
                    property.SetValue(target, child);
            }
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public event EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name)
        {
            return Names.GetValueOrDefault(name);
        }

        internal void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Controls
{
    [DefaultProperty("Content")]
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    [DefaultProperty("Children")]
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }
}
