/*
 * What Visual Basic's My namespace gave the demo: the forms' default instances, each made anew once
 * the previous one is disposed, and the program's folder (Application.Info.DirectoryPath).
 */
using Microsoft.VisualBasic.ApplicationServices;

namespace demo.My
{
	internal static class MyProject
	{
		internal static readonly MyForms Forms = new MyForms();
		internal static readonly MyApplication Application = new MyApplication();

		internal sealed class MyForms
		{
			private global::demo.Form1 m_Form1;
			private global::demo.RetrieveStBrowser m_RetrieveStBrowser;

			public global::demo.Form1 Form1
			{
				get
				{
					if (m_Form1 == null || m_Form1.IsDisposed)
						m_Form1 = new global::demo.Form1();
					return m_Form1;
				}
			}

			public global::demo.RetrieveStBrowser RetrieveStBrowser
			{
				get
				{
					if (m_RetrieveStBrowser == null || m_RetrieveStBrowser.IsDisposed)
						m_RetrieveStBrowser = new global::demo.RetrieveStBrowser();
					return m_RetrieveStBrowser;
				}
			}
		}

		internal sealed class MyApplication
		{
			private readonly AssemblyInfo info = new AssemblyInfo(typeof(MyProject).Assembly);

			public AssemblyInfo Info
			{
				get { return info; }
			}
		}
	}
}
