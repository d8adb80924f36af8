using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace My7554_Launcher
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		protected unsafe void * m_hMutex;

		public Form1()
		{
			// The flag stays false if InitializeComponent throws, so the partly built form is
			// disposed before the exception propagates.
			bool flag = false;
			try
			{
				this.InitializeComponent();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private unsafe void Dispose()
		{
			Module1.ReleaseMutex(this.m_hMutex);
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			base.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.BackColor = SystemColors.Window;
			this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			this.BackgroundImageLayout = ImageLayout.Center;
			base.ClientSize = new Size(652, 312);
			base.ControlBox = false;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "Form1";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "7554_Launcher";
			base.TransparencyKey = Color.White;
			base.Load += new EventHandler(this.Form1_Load);
			base.ResumeLayout(false);
		}

		private unsafe void Form1_Load(object sender, EventArgs e)
		{
			this.m_hMutex = Module1.CreateMutexA(null, 1, this.Text);
			// 183 is ERROR_ALREADY_EXISTS: another launcher holds the mutex.
			if (Marshal.GetLastWin32Error() == 183)
			{
				base.Close();
				return;
			}
			int id = Process.GetCurrentProcess().Id;
			Process game = Process.Start(Path.Combine(Application.StartupPath, "Game.exe"), this.EGLiDecode1(id) + " " + this.EGLiDecode2(id) + " " + this.EGLiDecode3(id));
			game.EnableRaisingEvents = true;
			game.Exited += new EventHandler(this.Game_Exited);
		}

		private void Game_Exited(object sender, EventArgs e)
		{
			base.BeginInvoke(new MethodInvoker(base.Close));
		}

		private int EGLiDecode1(int input)
		{
			// Unchecked int arithmetic wraps on overflow. For example, an input of 0 gives 2904.
			return ((input + 179) * 5 + 73) * 3;
		}

		private int EGLiDecode2(int input)
		{
			// An input of 0 gives 6240.
			return ((input + 43) * 11 + 7) * 13;
		}

		private int EGLiDecode3(int input)
		{
			// An input of 0 gives 2499.
			return (input * 17 + 357) * 7;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes base disposal run even if releasing the mutex or the
				// components throws.
				try
				{
					this.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
