/*
 * Wraps a component's type descriptor and filters only its attributes. An IDesigner-based
 * DesignerAttribute whose type the site's ITypeResolutionService cannot resolve is replaced with
 * the standard ControlDesigner, and every other attribute passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace C1.Win.C1SplitContainer
{
    // a custom type descriptor that provides the default ControlDesigner to controls
    // whose own designer type cannot be resolved at design time

    internal sealed class DesignerFallbackDescriptor : System.ComponentModel.CustomTypeDescriptor
    {
        /// <summary>
        /// The component's Site; it is null for a null or unsited component, and then no attribute
        /// is replaced.
        /// </summary>
        private IServiceProvider _provider;

        internal DesignerFallbackDescriptor(ICustomTypeDescriptor parent, IComponent component)
            : base(parent)
        {
            if (component != null)
            {
                _provider = component.Site;
            }
        }

        public override AttributeCollection GetAttributes()
        {
            AttributeCollection attributes = base.GetAttributes();
            List<Attribute> list = new List<Attribute>();

            foreach (Attribute attr in attributes)
            {
                DesignerAttribute designerAttr = attr as DesignerAttribute;
                if (designerAttr != null && designerAttr.DesignerBaseTypeName.StartsWith("System.ComponentModel.Design.IDesigner"))
                {
                    ITypeResolutionService trs = null;
                    if (_provider != null)
                    {
                        trs = (ITypeResolutionService)_provider.GetService(typeof(ITypeResolutionService));
                    }
                    // Replacement needs a resolution service that returns null for the designer
                    // type name; without a service, the original attribute is kept.
                    if (trs != null && trs.GetType(designerAttr.DesignerTypeName) == null)
                    {
                        DesignerAttribute defaultDesigner = new DesignerAttribute("System.Windows.Forms.Design.ControlDesigner, System.Design");
                        list.Add(defaultDesigner);
                        continue;
                    }
                }

                list.Add(attr);
            }

            return new AttributeCollection(list.ToArray());
        }
    }
}
