/*
 * About dialog filled from the running assembly's attributes (product name, version and
 * description), with the window title built from the product name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace EasySaver.Properties
{
  partial class AboutBox : Form
  {
    public AboutBox()
    {
      InitializeComponent();
      Assembly assembly = Assembly.GetExecutingAssembly();
      // The result of GetCustomAttribute is used without a check, so the assembly must carry
      // AssemblyProduct, or this line throws on null.
      labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly,
                               typeof(AssemblyProductAttribute))).Product;
      labelVersion.Text = String.Format("Версия {0}", assembly.GetName().Version);
      textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly,
                                 typeof(AssemblyDescriptionAttribute))).Description;
      // Reads the label set above, so it must stay after that assignment.
      Text = String.Format("О программе {0}", labelProductName.Text);
    }
  }
}
