using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.Windows.Forms.Visualizers
{
	/// <summary>
	/// Property grid editor of a work item's services (see <see cref="WorkItemTypeDescriptor"/>): lists the registered
	/// services, one line per service type with the type of its instance.
	/// </summary>
	internal class WorkItemEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			var services = value as ServiceCollection;
			var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			if (services == null || editorService == null)
			{
				return value;
			}

			using (var list = new ListBox { IntegralHeight = true, Height = 200, Width = 400 })
			{
				foreach (KeyValuePair<Type, object> service in services)
				{
					list.Items.Add(string.Format(
						System.Globalization.CultureInfo.InvariantCulture,
						"{0} = {1}",
						service.Key.FullName,
						service.Value != null ? service.Value.GetType().FullName : "(on demand)"));
				}

				editorService.DropDownControl(list);
			}

			return value;
		}
	}
}
