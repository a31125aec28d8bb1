/*
 * Code-behind for the page that WebForm1 redirects to. During OnInit it only attaches an empty
 * Page_Load, and its factory and static constructor force the WebForm2 unit's class constructor.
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

namespace WebForm2
{
	[TUnitName("WebForm2")]
	public class TWebForm2 : System.Web.UI.Page
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class WebForm2Factory : Borland.Delphi.DelphiClass
		{
			public static TWebForm2.WebForm2Factory Instance;
			public WebForm2Factory() {
            FInstanceTypeHandle = typeof(TWebForm2).TypeHandle; 
            }
			
			static WebForm2Factory() {
				Instance = new TWebForm2.WebForm2Factory();
				RuntimeHelpers.RunClassConstructor(typeof(TWebForm2).TypeHandle);
			}
			
			public virtual Object CreateInstance() {
				return new TWebForm2();
			}
		}
		
		#region Web Form Designer generated code
		private void InitializeComponent() {
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		private void Page_Load(object sender, System.EventArgs e) {
		}
		
		static TWebForm2() {
			RuntimeHelpers.RunClassConstructor(typeof(WebForm2.Units.WebForm2).TypeHandle);
		}
		public TWebForm2() {
		}
		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The handler is attached first so that it is already in place when the page raises
			// Load.
			base.OnInit(e);
		}
	}
}
