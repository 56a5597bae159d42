/*
 * Serves a four-digit check code as a small GIF image. Each request draws a new code from a
 * cryptographic random generator and stores it in Session["CheckNum"], where the login page
 * compares and removes it. The code is painted dark red on white, and the response ends carrying
 * only the image bytes.
 */
namespace ZenmeNo.AboutAdmin
{
	using System;
	using System.Data ;
	using System.Drawing;
	using System.IO;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Drawing.Imaging;

	/// <summary>
	///		imagecome 的摘要说明。
	/// </summary>
	public class imagecome : System.Web.UI.Page
	{
	
		/// <summary>
		/// 生成验证码字符串
		/// </summary>
		/// <param name="passchars">包含所有验证码生成范围的字符串</param>
		/// <param name="pwdlen">验证码位数</param>
		/// <returns>验证码字符串</returns>
		public static string MakePassword(string passchars, int pwdlen)
		{
			string rndstr = "";
			int randnum;
			//通过RNG取得len长度的随机字串
			using(System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				byte[] buffer = new byte[4];
				for(int i = 0; i < pwdlen; ++i)
				{
					rng.GetBytes(buffer);
					randnum = passchars.Length == 0 ? 0 : (int)(BitConverter.ToUInt32(buffer, 0) % (uint)passchars.Length);
					rndstr += passchars[randnum];
				}
			}
			return rndstr;
		}

		protected System.Web.UI.HtmlControls.HtmlForm Form1;



		protected void Page_Load(object sender, System.EventArgs e)
		{
			const string chars="0123456789";
			string CheckCode=MakePassword(chars,4);
			Session["CheckNum"]=CheckCode;
			
			string familyName = "宋体";
			int emSize = 11;
			// Ten pixels are allowed per character, so the four-digit code gives a 40 by 15
			// bitmap.
			int Width = 10 * CheckCode.Length;
			int Height = 15;
			System.Drawing.Color backColor = Color.White;
			System.Drawing.Color textColor = Color.DarkRed;
			Font font = new Font( familyName, emSize, FontStyle.Bold );
			Bitmap image = new Bitmap( Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
			Graphics graphics = Graphics.FromImage( image );
			Rectangle rect = new Rectangle( 0, 0, Width, Height );
			SolidBrush backBrush = new SolidBrush( backColor );
			graphics.FillRectangle( backBrush, rect );
			PointF point = new PointF( 2, 2);
			SolidBrush textBrush = new SolidBrush( textColor );
			graphics.DrawString( CheckCode, font, textBrush, point );

			// The bitmap is encoded into memory before the graphics and image are disposed,
			// because only the encoded bytes are needed afterwards.
			MemoryStream stream = new MemoryStream();
			image.Save( stream, ImageFormat.Gif );
			graphics.Dispose();
			image.Dispose();

			Response.ClearContent();
			Response.ContentType = "image/GIF";
			Response.BinaryWrite( stream.ToArray() );

			// Ends the response so that no page markup is appended after the image bytes.
			Response.End();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
