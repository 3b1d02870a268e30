/*
 * A picture viewer's toolbar control. Init fills filelist with the folder's files that match the
 * given patterns and picks the current picture. It then starts a one-shot timer whose tick draws a
 * seven-slot thumbnail strip around that picture. Most buttons only raise events for the host,
 * such as ChangePhoto, RotateLeft, TrackBarValueChanged or Paste; the host then calls ShowPhoto,
 * MoveNext or MovePrevious to move ActiveIndex and redraw the strip. The zoom buttons and the
 * slider share one scale: slider values up to 100 are percentages, and each step above 100 adds
 * five percent. The desktop button saves the current picture as a bitmap and applies it through
 * the registry and SystemParametersInfo.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ImageLib.util;
using System.IO;
namespace element.Contol
{
	public class SlidePanelCtrl :UserControl
	{	
		#region 控件初始化
		
		private System.Windows.Forms.Label lblBack;
		private System.Windows.Forms.Label lblSaveAs;		
		private System.Windows.Forms.Label lblTurnLeft;
		private System.Windows.Forms.Label lblTurnRight;
		private System.Windows.Forms.Label lblPrevious;
		private System.Windows.Forms.Label lblNext;
		private System.Windows.Forms.Label lblZoomOut;
		private System.Windows.Forms.Label lblZoomIn;
		private EConTech.Windows.MACUI.MACTrackBar trackBar;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblActiveShape;
		private System.Windows.Forms.Label lblZoom100;
		private System.Windows.Forms.Label lblZoomFit;
		private System.Windows.Forms.Label lblSlideShow;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblFullScreen;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblDesktop;
		private System.Windows.Forms.Label lblPaste;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		#endregion 控件初始化

		#region 变量定义
		/// <summary>
		/// Seven thumbnail slots; loadThumbnail creates them on its first call and reuses them
		/// afterwards.
		/// </summary>
		private Label[] labels = new Label[7];
		private Image img;
		private Form parentForm2;
		/// <summary>
		/// Full file paths, grouped by pattern in the order Init received the patterns;
		/// ActiveIndex, label Tags and thumbImage all index into this list.
		/// </summary>
		private ArrayList filelist = new System.Collections.ArrayList();
		private string imagePath;
		private string imageFileName;
		private string[] p_FilePattern;	
		/// <summary>
		/// Index of the current picture in filelist and thumbImage.
		/// </summary>
		private int ActiveIndex;
		/// <summary>
		/// Thumbnail cache parallel to filelist, filled on demand; Init, AddNewImage and
		/// ReloadThumbnail replace it with an empty array of filelist.Count entries.
		/// </summary>
		private Image[] thumbImage;
		public delegate void EditButtonEventHandler(object sender,EventArgs e);
		/// <summary>
		/// The delegate fields below back the public events through explicit add and remove
		/// accessors.
		/// </summary>
		private EditButtonEventHandler EditActiveEvent;	
		public delegate void ChangePhotoEventHandler(object sender,PhotoChangeEventArgs e);
		private ChangePhotoEventHandler changephoto;
		public delegate void ChangeTrckBarValueEventHandler(object sender,decimal value);
		private ChangeTrckBarValueEventHandler trackbarvalue;
		public delegate void RotateLeftEventHandler(object sender,EventArgs e);
		private RotateLeftEventHandler rotateleft;
		public delegate void RotateRightEventHandler(object sender,EventArgs e);
		private RotateRightEventHandler rotateright;
		public delegate void SaveFileEventHandler(object sender,EventArgs e);
		private SaveFileEventHandler savefile;
		public delegate void ToFitImageEventHandler(object sender,System.EventArgs e);
		private ToFitImageEventHandler toFit;
		/// <summary>
		/// The slide-show and full-screen events reuse ToFitImageEventHandler, and their click
		/// handlers pass the clicked label as sender rather than this control.
		/// </summary>
		private ToFitImageEventHandler playSS;
		private ToFitImageEventHandler fullScreen;
		public delegate void PlaySlideShowEventHandler(object sender,System.EventArgs e);
		public delegate void FullScreenEventHandler(object sender,System.EventArgs e);
		public delegate void PasteEventHandler(object sender,System.EventArgs e);
		private PasteEventHandler paste;
		/// <summary>
		/// The zoom handlers raise TrackBarValueChanged, and lblZoom100 acts at all, only while
		/// this is true; the constructor sets it, and the ViewRatio setter leaves it true.
		/// </summary>
		private bool viewTrigger;
		private int viewratio;
		#endregion

		#region 事件定义
		public event EditButtonEventHandler EditActive
		{
			add
			{
				EditActiveEvent+=value;
			}
			remove
			{
				EditActiveEvent-=value;
			}
		}		
		public event ChangePhotoEventHandler ChangePhoto
		{
			add
			{
				changephoto+=value;
			}
			remove
			{
				changephoto-=value;
			}
		}
		public event ChangeTrckBarValueEventHandler TrackBarValueChanged
		{
			add
			{
				trackbarvalue+=value;
			}
			remove
			{
				trackbarvalue-=value;
			}
		}
		public event RotateLeftEventHandler RotateLeft
		{
			add
			{
				rotateleft+=value;
			}
			remove
			{
				rotateleft-=value;
			}
		}
		public event RotateRightEventHandler RotateRight
		{
			add
			{
				rotateright+=value;
			}
			remove
			{
				rotateright-=value;
			}
		}
		public event SaveFileEventHandler SaveFile
		{
			add
			{
				savefile+=value;
			}
			remove
			{
				savefile-=value;
			} 
		}
		public event ToFitImageEventHandler ToFitImage
		{
			add
			{
				toFit+=value;
			}
			remove
			{
				toFit-=value;
			}
		}
		public event ToFitImageEventHandler PlaySlideShow
		{
			add
			{
				playSS+=value;
			}
			remove
			{
				playSS-=value;
			}
		}
		  
		public event ToFitImageEventHandler FullScreen
		{
			add
			{
				fullScreen+=value;
			}
			remove
			{
				fullScreen-=value;
			}
		}
		
		public event PasteEventHandler Paste
		{
			add
			{
				paste+=value;
			}
			remove
			{
				paste-=value;
			}
		}
		#endregion

		#region Properties
		public int ViewRatio
		{
			get
			{
				return viewratio;
			}
			set
			{
				// Only a different value is stored; setting the same ratio again does nothing.
				if(value!=viewratio)
				{
					viewTrigger=false;
					viewratio=value;
					viewTrigger=true;
				}
			}
		}
		#endregion
		#region
		public SlidePanelCtrl()
		{
			InitializeComponent();
			viewTrigger=true;
		}
		#endregion 构造函数
		#region 调用事件处理
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns toolTip1 and timer1, so disposing it also disposes them.
				if (components != null) 
				{
					components.Dispose();
				}
				// The images that Load opened from files keep their files open until disposed.
				foreach(Label label in new Label[]{lblBack,lblSaveAs,lblTurnLeft,lblTurnRight,lblPrevious,lblNext,lblZoomOut,lblZoomIn,lblZoom100,lblZoomFit})
				{
					if(label.Image!=null) label.Image.Dispose();
				}
				if(this.BackgroundImage!=null) this.BackgroundImage.Dispose();
			}
			base.Dispose( disposing );
		}		
		/// <summary>
		/// Builds the toolbar: the slider runs from 10 to 200 and starts at 10, timer1 fires after
		/// 10 ms once enabled, and lblBack, lblSaveAs and lblActiveShape start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlidePanelCtrl));
			this.lblBack = new System.Windows.Forms.Label();
			this.lblSaveAs = new System.Windows.Forms.Label();
			this.lblTurnLeft = new System.Windows.Forms.Label();
			this.lblTurnRight = new System.Windows.Forms.Label();
			this.lblPrevious = new System.Windows.Forms.Label();
			this.lblNext = new System.Windows.Forms.Label();
			this.lblZoomOut = new System.Windows.Forms.Label();
			this.lblZoomIn = new System.Windows.Forms.Label();
			this.trackBar = new EConTech.Windows.MACUI.MACTrackBar();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblZoom100 = new System.Windows.Forms.Label();
			this.lblZoomFit = new System.Windows.Forms.Label();
			this.lblSlideShow = new System.Windows.Forms.Label();
			this.lblFullScreen = new System.Windows.Forms.Label();
			this.lblDesktop = new System.Windows.Forms.Label();
			this.lblPaste = new System.Windows.Forms.Label();
			this.lblActiveShape = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblBack
			// 
			this.lblBack.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBack.Location = new System.Drawing.Point(971, 4);
			this.lblBack.Name = "lblBack";
			this.lblBack.Size = new System.Drawing.Size(48, 29);
			this.lblBack.TabIndex = 10;
			this.toolTip1.SetToolTip(this.lblBack, "编辑");
			this.lblBack.Visible = false;
			this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
			// 
			// lblSaveAs
			// 
			this.lblSaveAs.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblSaveAs.Location = new System.Drawing.Point(1019, 4);
			this.lblSaveAs.Name = "lblSaveAs";
			this.lblSaveAs.Size = new System.Drawing.Size(48, 29);
			this.lblSaveAs.TabIndex = 12;
			this.toolTip1.SetToolTip(this.lblSaveAs, "另存为");
			this.lblSaveAs.Visible = false;
			this.lblSaveAs.Click += new System.EventHandler(this.lblSaveAs_Click);
			// 
			// lblTurnLeft
			// 
			this.lblTurnLeft.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblTurnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTurnLeft.Location = new System.Drawing.Point(142, 7);
			this.lblTurnLeft.Name = "lblTurnLeft";
			this.lblTurnLeft.Size = new System.Drawing.Size(25, 25);
			this.lblTurnLeft.TabIndex = 13;
			this.toolTip1.SetToolTip(this.lblTurnLeft, "向左旋转");
			this.lblTurnLeft.Click += new System.EventHandler(this.lblTurnLeft_Click);
			// 
			// lblTurnRight
			// 
			this.lblTurnRight.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblTurnRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTurnRight.Location = new System.Drawing.Point(173, 7);
			this.lblTurnRight.Name = "lblTurnRight";
			this.lblTurnRight.Size = new System.Drawing.Size(25, 25);
			this.lblTurnRight.TabIndex = 14;
			this.toolTip1.SetToolTip(this.lblTurnRight, "向右旋转");
			this.lblTurnRight.Click += new System.EventHandler(this.lblTurnRight_Click);
			// 
			// lblPrevious
			// 
			this.lblPrevious.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPrevious.Location = new System.Drawing.Point(216, 7);
			this.lblPrevious.Name = "lblPrevious";
			this.lblPrevious.Size = new System.Drawing.Size(29, 25);
			this.lblPrevious.TabIndex = 15;
			this.toolTip1.SetToolTip(this.lblPrevious, "上一张");
			this.lblPrevious.Click += new System.EventHandler(this.lblPrevious_Click);
			// 
			// lblNext
			// 
			this.lblNext.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblNext.Location = new System.Drawing.Point(251, 7);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new System.Drawing.Size(29, 25);
			this.lblNext.TabIndex = 16;
			this.toolTip1.SetToolTip(this.lblNext, "下一张");
			this.lblNext.Click += new System.EventHandler(this.lblNext_Click);
			// 
			// lblZoomOut
			// 
			this.lblZoomOut.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblZoomOut.Location = new System.Drawing.Point(297, 7);
			this.lblZoomOut.Name = "lblZoomOut";
			this.lblZoomOut.Size = new System.Drawing.Size(29, 25);
			this.lblZoomOut.TabIndex = 17;
			this.toolTip1.SetToolTip(this.lblZoomOut, "缩小");
			this.lblZoomOut.Click += new System.EventHandler(this.lblZoomOut_Click);
			// 
			// lblZoomIn
			// 
			this.lblZoomIn.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblZoomIn.Location = new System.Drawing.Point(467, 7);
			this.lblZoomIn.Name = "lblZoomIn";
			this.lblZoomIn.Size = new System.Drawing.Size(29, 25);
			this.lblZoomIn.TabIndex = 18;
			this.toolTip1.SetToolTip(this.lblZoomIn, "放大");
			this.lblZoomIn.Click += new System.EventHandler(this.lblZoomIn_Click);
			// 
			// trackBar
			// 
			this.trackBar.BackColor = System.Drawing.Color.Transparent;
			this.trackBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.trackBar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.trackBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.trackBar.ForeColor = System.Drawing.Color.FromArgb(123, 125, 123);
			this.trackBar.IndentHeight = 6;
			this.trackBar.Location = new System.Drawing.Point(332, 5);
			this.trackBar.Maximum = 200;
			this.trackBar.Minimum = 10;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(129, 30);
			this.trackBar.TabIndex = 19;
			this.trackBar.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar.TickColor = System.Drawing.Color.FromArgb(148, 146, 148);
			this.trackBar.TickFrequency = 5;
			this.trackBar.TickHeight = 4;
			this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar.TrackerColor = System.Drawing.Color.FromArgb(24, 130, 198);
			this.trackBar.TrackerSize = new System.Drawing.Size(8, 18);
			this.trackBar.TrackLineColor = System.Drawing.Color.Goldenrod;
			this.trackBar.TrackLineHeight = 6;
			this.trackBar.Value = 10;
			this.trackBar.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.trackBar_ValueChanged);
			this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
			this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
			// 
			// lblZoom100
			// 
			this.lblZoom100.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblZoom100.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblZoom100.Location = new System.Drawing.Point(535, 7);
			this.lblZoom100.Name = "lblZoom100";
			this.lblZoom100.Size = new System.Drawing.Size(27, 25);
			this.lblZoom100.TabIndex = 21;
			this.toolTip1.SetToolTip(this.lblZoom100, "实际大小");
			this.lblZoom100.Click += new System.EventHandler(this.lblZoom100_Click);
			// 
			// lblZoomFit
			// 
			this.lblZoomFit.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblZoomFit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblZoomFit.Location = new System.Drawing.Point(502, 7);
			this.lblZoomFit.Name = "lblZoomFit";
			this.lblZoomFit.Size = new System.Drawing.Size(27, 25);
			this.lblZoomFit.TabIndex = 22;
			this.toolTip1.SetToolTip(this.lblZoomFit, "适合窗口");
			this.lblZoomFit.Click += new System.EventHandler(this.lblZoomFit_Click);
			// 
			// lblSlideShow
			// 
			this.lblSlideShow.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblSlideShow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblSlideShow.Location = new System.Drawing.Point(568, 7);
			this.lblSlideShow.Name = "lblSlideShow";
			this.lblSlideShow.Size = new System.Drawing.Size(36, 25);
			this.lblSlideShow.TabIndex = 23;
			this.toolTip1.SetToolTip(this.lblSlideShow, " 播放幻灯片");
			this.lblSlideShow.Click += new System.EventHandler(this.lblSlideShow_Click);
			// 
			// lblFullScreen
			// 
			this.lblFullScreen.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblFullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFullScreen.Location = new System.Drawing.Point(610, 7);
			this.lblFullScreen.Name = "lblFullScreen";
			this.lblFullScreen.Size = new System.Drawing.Size(42, 25);
			this.lblFullScreen.TabIndex = 26;
			this.toolTip1.SetToolTip(this.lblFullScreen, "全屏显示");
			this.lblFullScreen.Click += new System.EventHandler(this.lblFullScreen_Click);
			// 
			// lblDesktop
			// 
			this.lblDesktop.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblDesktop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDesktop.Location = new System.Drawing.Point(8, 7);
			this.lblDesktop.Name = "lblDesktop";
			this.lblDesktop.Size = new System.Drawing.Size(55, 25);
			this.lblDesktop.TabIndex = 27;
			this.toolTip1.SetToolTip(this.lblDesktop, "设为桌面");
			this.lblDesktop.Click += new System.EventHandler(this.lblDesktop_Click);
			// 
			// lblPaste
			// 
			this.lblPaste.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblPaste.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPaste.Location = new System.Drawing.Point(69, 7);
			this.lblPaste.Name = "lblPaste";
			this.lblPaste.Size = new System.Drawing.Size(55, 25);
			this.lblPaste.TabIndex = 28;
			this.toolTip1.SetToolTip(this.lblPaste, "Copy to clipboard");
			this.lblPaste.Click += new System.EventHandler(this.lblPaste_Click);
			// 
			// lblActiveShape
			// 
			this.lblActiveShape.BackColor = System.Drawing.Color.Salmon;
			this.lblActiveShape.Location = new System.Drawing.Point(957, 9);
			this.lblActiveShape.Name = "lblActiveShape";
			this.lblActiveShape.Size = new System.Drawing.Size(30, 22);
			this.lblActiveShape.TabIndex = 20;
			this.lblActiveShape.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(875, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1, 38);
			this.panel1.TabIndex = 24;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1, 38);
			this.panel2.TabIndex = 25;
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.Location = new System.Drawing.Point(670, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(146, 29);
			this.label1.TabIndex = 29;
			// 
			// SlidePanelCtrl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblPaste);
			this.Controls.Add(this.lblFullScreen);
			this.Controls.Add(this.lblDesktop);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblSlideShow);
			this.Controls.Add(this.lblZoomFit);
			this.Controls.Add(this.lblZoom100);
			this.Controls.Add(this.trackBar);
			this.Controls.Add(this.lblZoomIn);
			this.Controls.Add(this.lblZoomOut);
			this.Controls.Add(this.lblNext);
			this.Controls.Add(this.lblPrevious);
			this.Controls.Add(this.lblTurnRight);
			this.Controls.Add(this.lblTurnLeft);
			this.Controls.Add(this.lblSaveAs);
			this.Controls.Add(this.lblBack);
			this.Controls.Add(this.lblActiveShape);
			this.Name = "SlidePanelCtrl";
			this.Size = new System.Drawing.Size(876, 38);
			this.Load += new System.EventHandler(this.SlidePanelCtrl_Load);
			this.SizeChanged += new System.EventHandler(this.SlidePanelCtrl_SizeChanged);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Each On method raises its event only when a handler is attached, with this control as
		/// sender.
		/// </summary>
		protected void OnEditActive(EventArgs e)
		{
			if(EditActiveEvent!=null)
			{
				EditActiveEvent(this,e);
			}
		}
		protected void OnChangePhoto(PhotoChangeEventArgs e)
		{
			if(changephoto!=null)
			{
				changephoto(this,e);
			}
		}
		protected void OnRotateLeft(EventArgs e)
		{
			if(rotateleft!=null)
			{
				rotateleft(this,e);
			}
		}
		protected void OnRotateRight(EventArgs e)
		{
			if(rotateright!=null)
			{
				rotateright(this,e);
			}
		}
		protected void OnSaveFile(EventArgs e)
		{
			if(savefile!=null)
			{
				savefile(this,e);
			}
		}
		/// <summary>
		/// value is the percentage the caller worked out from the slider, not the raw slider
		/// position.
		/// </summary>
		protected void OnTrackBarValueChanged(decimal value)
		{
			if(trackbarvalue!=null)
			{
				trackbarvalue(this,value);
			}
		}
		#endregion
		#region 成员属性
		public string ImagePath
		{
			get
			{
				return imagePath;
			}
			set
			{
				imagePath=value;
			}
		}
		public string ImageFileName
		{
			get
			{
				// Returns the current entry's name, not the imageFileName field; with an empty
				// filelist the ArrayList indexer throws.
				return getfile(ActiveIndex);
			}
		}
		/// <summary>
		///  获取所需要文件
		/// </summary>
		/// <param name="index">文件下标</param>
		/// <returns></returns>
		private string getfile(int index)
		{
			string _filepath=(string)filelist[index];
			// Keeps the text after the last backslash, so "C:\pics\a.jpg" gives "a.jpg"; with no
			// backslash, LastIndexOf returns -1 and the whole string comes back.
			return _filepath.Substring(_filepath.LastIndexOf("\\")+1);
		}
		/// <summary>
		/// 根据索引号获取文件地址
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private string getfilepath(int index)
		{
			return (string)filelist[index];
		}
		/// <summary>
		/// 设定文件的类型
		/// </summary>
		/// <param name="value">
		/// {"*.jpg","*.jpeg","*.gif","*.bmp"}
		/// </param>
		public void SetFilePattern(string[] value)
		{
			// Init overwrites this with its own filepattern argument.
			p_FilePattern=value;
		}
		public Form ParentForm2
		{
			get
			{
				return parentForm2;
			}
			set
			{
				parentForm2=value;
			}
		}
		public ArrayList GetFileList()
		{
			// Returns the live list, not a copy, so changes made by the caller shift the indexes
			// this control uses.
			return filelist;
		}
		#endregion
		#region 函数调用
		/// <summary>
		/// Returns false after a message box when no file matches. Otherwise ActiveIndex is the
		/// first entry whose name equals filename, ignoring case, or 0 when nothing matches or
		/// filename is empty.
		/// </summary>
		public bool Init(string filename,string filepath,string[] filepattern,Form form)
		{
			p_FilePattern=filepattern;
			imageFileName=filename;
			imagePath=filepath;
			parentForm2=form;
			ActiveIndex=0;				
			
			filelist=GetImageFiles(imagePath);

			if(filelist.Count>0)
			{
				thumbImage=new Image[filelist.Count];
				if(imageFileName.Length>0)
				{
					for(int i=0;i<=filelist.Count-1;i++)
					{
						// The listed name is trimmed and lowercased; the given name is only
						// lowercased.
						if(Path.GetFileName((string)filelist[i]).Trim().ToLower()==imageFileName.ToLower())
						{							
							ActiveIndex=i;
							break;
						}
					}
				}
				else //文件名如果不存在
				{
					// With no name given, imageFileName takes the first file's name, which matches
					// ActiveIndex 0.
					string _filepath=(string)filelist[0];
					imageFileName=_filepath.Substring(_filepath.LastIndexOf("\\")+1);
				}
				// The thumbnails are not drawn here; timer1 calls loadThumbnail on its first tick
				// and then switches itself off.
				timer1.Enabled=true;
			}			
			else
			{
				MessageBox.Show(MultiLanguage.MyLang.ReadEntry("f017","form"),MultiLanguage.MyLang.ReadEntry("c010","Common1"));
				return false;
			}
			return true;
		} 
		#endregion
		#region Base
		/// <summary>
		/// Each image is loaded with Image.FromFile, which keeps the file open while the Image
		/// lives. The field img is reused, so only the labels hold the images, until Dispose
		/// releases them.
		/// </summary>
		private void SlidePanelCtrl_Load(object sender, System.EventArgs e)
		{
			// The toolbar icons come from the image\slidectrl folder under the application folder;
			// a missing file makes Image.FromFile throw out of Load.
			string _path=Application.StartupPath;				
			img = Image.FromFile(_path+"/image/slidectrl/edit.bmp");
			lblBack.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/save2.bmp");
			lblSaveAs.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/bg.gif");
			this.BackgroundImage = img;
			img = Image.FromFile(_path+"/image/slidectrl/turnleft.gif");
			lblTurnLeft.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/turnright.gif");
			lblTurnRight.Image = img;	
			img = Image.FromFile(_path+"/image/slidectrl/previous.gif");
			lblPrevious.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/next.gif");
			lblNext.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/zoomout.gif");
			lblZoomOut.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/zoomin.gif");
			lblZoomIn.Image = img;		
			img = Image.FromFile(_path+"/image/slidectrl/zoom100.gif");
			lblZoom100.Image = img;
			img = Image.FromFile(_path+"/image/slidectrl/fitscreen.gif");
			lblZoomFit.Image = img;    
			// These five images come from MultiLanguage.MyLang instead, so they can differ by
			// language.
			lblPaste.Image=MultiLanguage.MyLang.GetImage("paste.png");	
			lblDesktop.Image=MultiLanguage.MyLang.GetImage("wallpaper.png");	
			lblSlideShow.Image=MultiLanguage.MyLang.GetImage("huandeng.gif");		
            lblFullScreen.Image=MultiLanguage.MyLang.GetImage("quanpin.gif");
			label1.Image=MultiLanguage.MyLang.GetImage("info.png");
			MultiLanguage.MyLang.ShowLanguage(this,toolTip1);
		}
		#endregion
		#region 私有处理函数
		private ArrayList GetImageFiles(string imagePath)
		{
			ArrayList alFiles = new ArrayList();
			// Each pattern is searched in turn, so a file that matches two patterns is listed
			// twice.
			foreach (string pattern in p_FilePattern)
			{
				foreach (string s in Directory.GetFiles(imagePath,pattern))
				{
					alFiles.Add(s);
				}
			}
			return alFiles;
		}
		/// <summary>
		/// 缩略图操作
		/// </summary>
		public void loadThumbnail()
		{
			if(labels[0]==null)
			{
				for(int i=0;i<labels.Length;i++)
				{
					labels[i]=new Label();
					labels[i].Cursor=Cursors.Hand;
					labels[i].Location=new Point(824+i*34,11);
					labels[i].Size=new Size(26,18);
					labels[i].Click+=new System.EventHandler(this.lbls_Click);
					this.Controls.Add(labels[i]);
					labels[i].BringToFront();
				}
			}
			// The slots show the pictures around the current one, from the first picture on.
			int first=Math.Max(0,Math.Min(ActiveIndex-labels.Length/2,filelist.Count-labels.Length));
			for(int i=0;i<labels.Length;i++)
			{
				int index=first+i;
				if(index<filelist.Count)
				{
					if(thumbImage[index]==null)
					{
						// The full image is disposed as soon as the slot-sized copy exists, which
						// releases its file; only the small Bitmap is cached.
						using(Image photo=Image.FromFile(getfilepath(index)))
						{
							thumbImage[index]=new Bitmap(photo,labels[i].Size);
						}
					}
					labels[i].Image=thumbImage[index];
					// The Tag holds the filelist index as text for lbls_Click; "-1" marks an empty
					// slot.
					labels[i].Tag=index.ToString();
					if(index==ActiveIndex)
					{
						// The 30x22 highlight sits 2 pixels up and left of the 26x18 slot, so it
						// shows as a 2-pixel frame around it.
						lblActiveShape.Location=new Point(labels[i].Left-2,labels[i].Top-2);
					}
				}
				else
				{
					labels[i].Image=null;
					labels[i].Tag="-1";
				}
			}
			lblActiveShape.Visible=ActiveIndex>=0&&ActiveIndex<filelist.Count;
		}
		#endregion
		#region	切换图像的方法
		public void MoveNext()
		{
			// Past the last picture this wraps to 0; with an empty list neither branch runs.
			if(ActiveIndex<filelist.Count-1)
			{
				ActiveIndex++;
				loadThumbnail();
			}
			else  if(ActiveIndex==filelist.Count-1)
			{
				ActiveIndex=0;
				loadThumbnail();
			}
		}
		public void MovePrevious()
		{
			// Before the first picture this wraps to the last one.
			if(ActiveIndex>0)
			{
				ActiveIndex--;
				loadThumbnail();			
			}
			else if(ActiveIndex==0)
			{
				ActiveIndex=filelist.Count-1;
				loadThumbnail();
			}
		} 
		#endregion	
		#region 添加或者删除当前图像
		public void RemoveCurrent(int _index)
		{
			// Only the cached thumbnail is removed and later entries shift down; filelist is not
			// touched here. Keeping _index as current makes the following picture current.
			ArrayList _ImageList=new ArrayList(thumbImage);
			_ImageList.RemoveAt(_index);
			thumbImage=(Image[])_ImageList.ToArray(typeof(Image));
			ActiveIndex=_index;
			loadThumbnail();
		}
		public int GetActiveIndex()
		{
			return ActiveIndex;
		}
		public void AddNewImage(string __file)
		{
			// The new file goes right after the current one and becomes current. Since every later
			// index shifts, the whole cache is dropped and rebuilt.
			filelist.Insert(ActiveIndex+1,__file);			
			ActiveIndex++;//当前active的图像是新插入的图像
			thumbImage=new Image[filelist.Count];  
			loadThumbnail();
		}
		public void ReloadThumbnail()
		{
			// Dropping the cache makes each visible slot read its file again.
			thumbImage=new Image[filelist.Count];  
			loadThumbnail();
		}
		#endregion
		#region 事件处理
		private void lblBack_Click(object sender, System.EventArgs e)
		{
			OnEditActive(e);
		}
		private void trackBar_ValueChanged(object sender, decimal value)
		{
		   
		} 
		private void lblPrevious_Click(object sender, System.EventArgs e)
		{
			// A step of -1 or 1 with index 0; thumbnail clicks pass step 0 and an absolute index
			// instead.
			OnChangePhoto(new PhotoChangeEventArgs(-1,0));
		}
		private void lblNext_Click(object sender, System.EventArgs e)
		{
			OnChangePhoto(new PhotoChangeEventArgs(1,0));
		}
		private void lbls_Click(object sender, System.EventArgs e)
		{
			// Empty slots, tagged "-1", raise nothing.
			if(((Label)sender).Tag.ToString()!="-1")
			{
			  OnChangePhoto(new PhotoChangeEventArgs(0,int.Parse(((Label)sender).Tag.ToString())));
			}
		}
		public void ShowPhoto(int _index)
		{
			// Moves the highlight and the visible window of slots to _index.
			ActiveIndex=_index;
			loadThumbnail();
		}
		private void trackBar_Scroll(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Steps down by 10, but not below 10. A slider at 150 goes to 140 and reports 100+40*5 =
		/// 300%; at 15 it goes to 10 (10%); at 10 nothing happens.
		/// </summary>
		private void lblZoomOut_Click(object sender, System.EventArgs e)
		{
            decimal value=0;
			if (trackBar.Value > 10)
			{
				if (trackBar.Value - 10 >= 10)
				{
					trackBar.Value -= 10;
				}
				else
				{
					trackBar.Value = 10;
				}
				if (trackBar.Value <= 100)
				{
					toolTip1.SetToolTip(trackBar, trackBar.Value + "%");
					value=trackBar.Value;
				}
				else
				{
					// Slider values 101 to 200 map to 105% to 600%, five percent per step.
					toolTip1.SetToolTip(trackBar, (100 + (trackBar.Value - 100) * 5) + "%");
					value=100 + (trackBar.Value - 100) * 5;
				}
				if(viewTrigger)
				{
					OnTrackBarValueChanged(value);
				}
			}
			
		}
		/// <summary>
		/// Below 100 the step is capped at 100, so 95 goes to 100 rather than 105 and lands on the
		/// point where the scale changes. From 100 the step to 110 reports 150%; at 200 (600%)
		/// nothing happens.
		/// </summary>
		private void lblZoomIn_Click(object sender, System.EventArgs e)
		{
            decimal value=0;
			if (trackBar.Value < 200)
			{
				if (trackBar.Value < 100)
				{
					if (trackBar.Value + 10 <= 100)
					{
						trackBar.Value += 10;
					}
					else
					{
						trackBar.Value = 100;
					}
					toolTip1.SetToolTip(trackBar, trackBar.Value + "%");
					value=trackBar.Value;
				}
				else
				{
					if (trackBar.Value + 10 <= 200)
					{
						trackBar.Value += 10;
					}
					else
					{
						trackBar.Value = 200;
					}
					toolTip1.SetToolTip(trackBar, (100 + (trackBar.Value - 100) * 5) + "%");
					value=100 + (trackBar.Value - 100) * 5;
				}
				if(viewTrigger)
				{
					OnTrackBarValueChanged(value);
				}
			}
		}
		/// <summary>
		/// The tooltip shows the raw slider value followed by "%", even above 100, and no event is
		/// raised.
		/// </summary>
		public void setTrackBarValue(int val)
		{
			trackBar.Value=val;
			toolTip1.SetToolTip(trackBar,trackBar.Value+"%");
		}
		private void lblZoom100_Click(object sender, System.EventArgs e)
		{
			if(viewTrigger)
			{
				// Slider value 100 means 100% on both sides of the scale change.
				trackBar.Value = 100;
				toolTip1.SetToolTip(trackBar, 100 + "%");
				OnTrackBarValueChanged(100);
			}
		}
		private void lblTurnLeft_Click(object sender, System.EventArgs e)
		{
			// RotateLeft and RotateRight pass null EventArgs, so handlers must not read e.
			OnRotateLeft(null);
		}
		private void lblTurnRight_Click(object sender, System.EventArgs e)
		{
			OnRotateRight(null);
		}
		private void lblSave_Click(object sender, System.EventArgs e)
		{
	
		}
		private void lblSaveAs_Click(object sender, System.EventArgs e)
		{
			OnSaveFile(null);
		}
		/// <summary>
		/// A drag reports the zoom once, when the mouse is released, using the same mapping as the
		/// zoom buttons.
		/// </summary>
		private void trackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            decimal value=0;
			if (trackBar.Value <= 100)
			{
				toolTip1.SetToolTip(trackBar, trackBar.Value + "%");
				value=trackBar.Value;
			}
			else
			{
				toolTip1.SetToolTip(trackBar, (100 + (trackBar.Value - 100) * 5) + "%");
				value=100 + (trackBar.Value - 100) * 5;
			}
			if(viewTrigger)
			{
				OnTrackBarValueChanged(value);
			}
		}
        private void lblZoomFit_Click(object sender, System.EventArgs e)
        {
            if(toFit!=null)
            {
                toFit(sender,e);
            }
        }

        private void lblSlideShow_Click(object sender, System.EventArgs e)
        {
            if(playSS!=null)
            {
                playSS(sender,e);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
        }
        private void lblFullScreen_Click(object sender, System.EventArgs e)
        {
            if(fullScreen!=null)
            {
                fullScreen(sender,e);
            }
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is switched off first, so the thumbnails are drawn once per Init.
            timer1.Enabled=false;                        
            loadThumbnail();
        }
        /// <summary>
        /// Both registry values are written before the picture is processed. A picture larger than
        /// the primary screen is scaled down: 2000x3000 on a 1920x1080 screen has width &lt;=
        /// height, so it becomes 2000*1080/3000 = 720 by 1080.
        /// </summary>
        private void lblDesktop_Click(object sender, System.EventArgs e)
        {
            Bitmap Bmp = null;
            try
            {
                Microsoft.Win32.RegistryKey key = 
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\desktop", true);
                // 要想设寄图片平铺,就把 TileWallpaper 设为 1(图片一样大小才行) 
                key.SetValue("TileWallpaper","0");
                // 如果要让图片居中，把 WallpaperStyle 设为 0 
                key.SetValue("WallpaperStyle", "0");
                key.Close();

                // 开始处理图片	
                string origFileName=(string)filelist[ActiveIndex];
                //新建Bitmap图形
                Bmp = new Bitmap(origFileName);
                //屏幕参数
                int nMaxWidth  = Screen.PrimaryScreen.Bounds.Width;
                int nMaxHeight = Screen.PrimaryScreen.Bounds.Height;
                //图片尺寸
                int nWidth  = Bmp.Width;
                int nHeight = Bmp.Height;
                //尺寸比较与缩放
                if ((nWidth > nMaxWidth) || (nHeight > nMaxHeight))
                {
                    if (nWidth <= nHeight)
                    {
                        nWidth = (nWidth * nMaxHeight ) / nHeight;
                        nHeight = nMaxHeight;
                    }
                    else
                    {
                        nHeight = (nHeight * nMaxWidth) / nWidth;
                        nWidth = nMaxWidth;
                    }
                    // The scaled copy replaces Bmp; the original is disposed, which frees its file.
                    Bitmap scaled = new Bitmap(Bmp, nWidth, nHeight);
                    Bmp.Dispose();
                    Bmp = scaled;
                }
                //新建file,并写入数据
                // The user's temporary folder: an ordinary user may not write to the system folder.
                string tempStr = Path.GetTempPath() + "5DFly_Wallpaper.bmp";
                // The bitmap is always saved to the same file name in the temp folder, overwriting
                // the previous one.
                Bmp.Save(tempStr, System.Drawing.Imaging.ImageFormat.Bmp); 
                //根据file进行设置
                int OpenOK = SystemParametersInfo(20, 1, tempStr, 0);
                // A zero return means the call failed; each outcome shows its own localized
                // message.
                if (OpenOK == 0)
                    MessageBox.Show(MultiLanguage.MyLang.ReadEntry("f018","form"));
                else
                    MessageBox.Show(MultiLanguage.MyLang.ReadEntry("f019","form"));
                //释放
                Bmp.Dispose();
            }
            catch                
            {
                // Any failure in the registry, loading, scaling or saving steps ends here; the
                // bitmap is released before the message.
                if (Bmp != null)
                    Bmp.Dispose();
                MessageBox.Show(MultiLanguage.MyLang.ReadEntry("f020","form"));
            }
        }
        /// <summary>
        /// With CharSet.Auto the string is marshalled as Unicode on NT-based Windows.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto) ]   
        public static extern int SystemParametersInfo (
            int uAction, int uParam, string lpvParam, int fuWinIni
            ) ;
        

        /// <summary>
        /// true shows the two rotate buttons and false hides them.
        /// </summary>
        public void DisableRotate(bool bl)
        {
            lblTurnLeft.Visible  =bl;
            lblTurnRight.Visible =bl;
        }

        private void lblPaste_Click(object sender, System.EventArgs e)
        {
            // Paste is raised with null EventArgs, as the rotate events are.
            OnPaste(null);
        }
	    
        protected void OnPaste(System.EventArgs e)
        {
            if(paste!=null)
            {
                paste(this,e);
            }
        }

        private void SlidePanelCtrl_SizeChanged(object sender, System.EventArgs e)
        {
            
        }
		#endregion

    }
}
