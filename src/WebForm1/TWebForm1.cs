/*
 * Code-behind for a page with two text boxes, two labels, two required-field validators and a
 * button. OnInit attaches the button's Click and the page's Load to their handlers, and a click
 * redirects to WebForm2.aspx once both validators pass. The factory and the static constructor
 * force the WebForm1 unit's class constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Borland.Delphi;

namespace WebForm1
{
	[TUnitName("WebForm1")]
	public class TWebForm1 : System.Web.UI.Page
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class WebForm1Factory : Borland.Delphi.DelphiClass
		{
			public static TWebForm1.WebForm1Factory Instance;
			public WebForm1Factory() {
            FInstanceTypeHandle = typeof(TWebForm1).TypeHandle; 
            }
			
			static WebForm1Factory() {
				Instance = new TWebForm1.WebForm1Factory();
				RuntimeHelpers.RunClassConstructor(typeof(TWebForm1).TypeHandle);
			}
			
			public virtual Object CreateInstance() {
				return new TWebForm1();
			}
		}
		
		#region Web Form Designer generated code
		protected TextBox TextBox1;
		protected TextBox TextBox2;
		protected Label Label1;
		protected Label Label2;
		protected RequiredFieldValidator RequiredFieldValidator1;
		protected RequiredFieldValidator RequiredFieldValidator2;
		protected Button Button1;
		
		private void InitializeComponent() {
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		private void Button1_Click(object sender, System.EventArgs e) {
			// Checks the two validators one by one instead of Page.IsValid; if either has failed,
			// the handler does nothing.
			if (RequiredFieldValidator1.IsValid && RequiredFieldValidator2.IsValid)
				Response.Redirect("WebForm2.aspx");
		}
		
		private void Page_Load(object sender, System.EventArgs e) {
		}
		
		static TWebForm1() {
			RuntimeHelpers.RunClassConstructor(typeof(WebForm1.Units.WebForm1).TypeHandle);
		}
		public TWebForm1() {
		}
		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before this call, so the handlers are attached before the
			// page goes on to raise Load.
			base.OnInit(e);
		}
	}
}
