using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;

namespace C1.Win.C1InputPanel
{
	// NOTE: this custom type description provider replaces designers for our components
	// with ControlDesigner if the actual designer types cannot be resolved.

	#region SiteAwareTypeDescriptionProvider

	internal sealed class SiteAwareTypeDescriptionProvider : TypeDescriptionProvider
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the SiteAwareTypeDescriptionProvider class.
		/// </summary>
		internal SiteAwareTypeDescriptionProvider(TypeDescriptionProvider parent)
			: base(parent)
		{
		}

		#endregion Constructor

		#region Public

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, Object instance)
		{
			if (objectType.Assembly == typeof(C1InputPanel).Assembly)
			{
				IComponent comp = instance as IComponent;
				if (comp != null && comp.Site != null)
					return new SiteAwareTypeDescriptor(base.GetTypeDescriptor(objectType, instance), comp);
			}

			return base.GetTypeDescriptor(objectType, instance);
		}

		#endregion Public
	}

	#endregion SiteAwareTypeDescriptionProvider

	#region SiteAwareTypeDescriptor

	internal sealed class SiteAwareTypeDescriptor : CustomTypeDescriptor
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the SiteAwareTypeDescriptor class.
		/// </summary>
		internal SiteAwareTypeDescriptor(ICustomTypeDescriptor parent, IComponent comp)
			: base(parent)
		{
			if (comp != null)
				_site = comp.Site;
		}

		#endregion Constructor

		#region Public

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		public override AttributeCollection GetAttributes()
		{
			AttributeCollection attr = base.GetAttributes();

			List<Attribute> newAttr = new List<Attribute>();
			foreach (Attribute a in attr)
			{
				DesignerAttribute da = a as DesignerAttribute;
				if (da != null && da.DesignerBaseTypeName.StartsWith("System.ComponentModel.Design.IDesigner"))
				{
					ITypeResolutionService typeRes = null;
					if (_site != null)
						typeRes = (ITypeResolutionService)_site.GetService(typeof(ITypeResolutionService));
					if (typeRes != null && typeRes.GetType(da.DesignerTypeName) == null)
					{
						DesignerAttribute dattr = new DesignerAttribute("System.Windows.Forms.Design.ControlDesigner, System.Design");
						newAttr.Add(dattr);
						continue;
					}
				}
				newAttr.Add(a);
			}
			return new AttributeCollection(newAttr.ToArray());
		}

		#endregion Public

		#region Data

		private IServiceProvider _site;

		#endregion Data
	}

	#endregion SiteAwareTypeDescriptor
}
