// Stand-in for Silverlight's XAML parser: builds the elements of a page's XAML onto the page object.
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlReader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private readonly object page;

        public XamlReader(object page)
        {
            this.page = page;
        }

        public void Load(XElement root)
        {
            this.Fill(this.page, root);
        }

        private void Fill(object target, XElement element)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)this.page).NameScope[attribute.Value] = target;
                    var named = target as FrameworkElement;
                    if (named != null)
                    {
                        named.Name = attribute.Value;
                    }
                }
                else if (attribute.Name.Namespace != X && !name.Contains('.'))
                {
                    this.Set(target, name, attribute.Value);
                }
            }

            foreach (var child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    foreach (var item in child.Elements())
                    {
                        Put(target, name.Substring(name.IndexOf('.') + 1), this.Create(item));
                    }
                }
                else
                {
                    Put(target, new[] { "Content", "Children", "Items" }.First(p => target.GetType().GetProperty(p) != null), this.Create(child));
                }
            }
        }

        private object Create(XElement element)
        {
            string ns = element.Name.NamespaceName;
            ns = ns.StartsWith("clr-namespace:") ? ns.Substring(14)
                : ns == "http://schemas.telerik.com/2008/xaml/presentation" ? "Telerik.Windows.Controls"
                : "System.Windows.Controls";
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(ns + "." + element.Name.LocalName)).First(t => t != null);
            object created = Activator.CreateInstance(type);
            this.Fill(created, element);
            return created;
        }

        // Hooks an event to the page's method of that name; sets a property from the page's DataContext
        // each time that is set where the value is {Binding Path}, else from the string.
        private void Set(object target, string name, string value)
        {
            var handled = target.GetType().GetEvent(name);
            var property = target.GetType().GetProperty(name);
            if (handled != null)
            {
                handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, this.page, value));
            }
            else if (value.StartsWith("{Binding "))
            {
                // Unlike a Silverlight binding, which uses the element's own inherited DataContext
                // and follows property-change notifications, this one is refreshed only when the
                // page's DataContext is reassigned.
                string path = value.Substring(9).TrimEnd('}').Trim();
                ((FrameworkElement)this.page).Bindings.Add(context => property.SetValue(target, context.GetType().GetProperty(path).GetValue(context)));
            }
            else
            {
                // Silverlight converts attribute text to the property's type, while this stub sets
                // the string as it is, so only string properties take a literal value.
                property.SetValue(target, value);
            }
        }

        // Adds the child to the property where it is a collection, else sets it.
        private static void Put(object target, string property, object child)
        {
            var info = target.GetType().GetProperty(property);
            if (info.GetValue(target) is IList list)
            {
                list.Add(child);
            }
            else
            {
                info.SetValue(target, child);
            }
        }
    }
}
