/*
 * Turns vocabulary lists into a desktop wallpaper. At load it reads fifteen level lists and an
 * idiom list from length-prefixed binary files. On request it paints randomly chosen entries onto
 * a solid-colour bitmap and hands that bitmap to Windows as the wallpaper. The bitmap myDesktopBmp
 * is the shared state: btnSetNewImage_Click replaces and paints it, ddlStyle_SelectedIndexChanged
 * re-applies it with another layout, and btnSaveThisImage_Click writes it to a user file.
 * Language, level and size radio buttons choose which printer method and which parallel lists are
 * used, an Excel sheet can stand in for the built-in lists, and font and colour choices are kept
 * in fields that the printers read on the next image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using Excel = Microsoft.Office.Interop.Excel;

namespace DesktopWallpaper
{
  /// <summary>
  /// Summary description for Form1.
  /// </summary>
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Tells RemoveMenu that nPosition is a zero-based item position rather than a command id.
    /// </summary>
    private const int MF_BYPOSITION = 0x400;

    /// <summary>
    /// Win32 imports used by Form1_Load to strip an item from the system menu and by SetWallpaper
    /// to apply the desktop image.
    /// </summary>
    [DllImport("User32")]
    private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);
    [DllImport("User32")]
    private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
    [DllImport("User32")]
    private static extern int GetMenuItemCount(IntPtr hWnd);
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
    private System.Windows.Forms.OpenFileDialog openGraphic;
    private System.Windows.Forms.ComboBox ddlStyle;
    private System.Windows.Forms.Button btnSetNewImage;
    private System.Windows.Forms.GroupBox grpLanguage;
    private System.Windows.Forms.RadioButton radVnm;
    private System.Windows.Forms.RadioButton radEng;
    private System.Windows.Forms.GroupBox grpLevel;
    private System.Windows.Forms.RadioButton rad4K;
    private System.Windows.Forms.RadioButton rad3K;
    private System.Windows.Forms.RadioButton rad2K;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblAuthor;
    private System.Windows.Forms.Label lblInteresting;
    private System.Windows.Forms.LinkLabel linkEltaviaHomePage;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.GroupBox grpAbout;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Label lblAbout;
    private System.Windows.Forms.Button btnSaveThisImage;
    private System.Windows.Forms.GroupBox grpImageSize;
    private System.Windows.Forms.RadioButton rad_1024_768;
    private System.Windows.Forms.RadioButton rad_1280_1024;
    private RadioButton radYourFile;
    private ToolStripMenuItem selectFontsToolStripMenuItem;
    private ToolStripMenuItem japaneseFontToolStripMenuItem;
    private ToolStripMenuItem englishFontToolStripMenuItem;
    private ToolStripMenuItem backgroundColorToolStripMenuItem;
    private NotifyIcon notifyIcon1;
    private ToolStripMenuItem exitToolStripMenuItem;

    /// <summary>
    /// Idiom lines read from the 0.0 file; only the Vietnamese layout draws one.
    /// </summary>
    private ArrayList arrIdiom2nd = new ArrayList();

    /// <summary>
    /// The five lists of a level are index-aligned: entry n of the Kanji, HanViet, Hiragana,
    /// English and Vietnamese lists describe the same word, so the printers read them all with one
    /// random index. The files 2.1 to 2.5 fill them in the order English, HanViet, Hiragana, Kanji,
    /// Vietnamese, and the other levels follow the same numbering.
    /// </summary>
    private ArrayList arr2KyuKanji2nd = new ArrayList();
    private ArrayList arr2KyuHanViet2nd = new ArrayList();
    private ArrayList arr2KyuHiragana2nd = new ArrayList();
    private ArrayList arr2KyuEnglish2nd = new ArrayList();
    private ArrayList arr2KyuVietnamese2nd = new ArrayList();

    private ArrayList arr3KyuKanji2nd = new ArrayList();
    private ArrayList arr3KyuHanViet2nd = new ArrayList();
    private ArrayList arr3KyuHiragana2nd = new ArrayList();
    private ArrayList arr3KyuEnglish2nd = new ArrayList();
    private ArrayList arr3KyuVietnamese2nd = new ArrayList();

    private ArrayList arr4KyuKanji2nd = new ArrayList();
    private ArrayList arr4KyuHanViet2nd = new ArrayList();
    private ArrayList arr4KyuHiragana2nd = new ArrayList();
    private ArrayList arr4KyuEnglish2nd = new ArrayList();
    private ArrayList arr4KyuVietnamese2nd = new ArrayList();

    /// <summary>
    /// Filled row by row from the user's sheet with one Japanese cell and one joined explanation
    /// per row, so both lists always have the same count.
    /// </summary>
    private ArrayList arrYourFileJapanese = new ArrayList();
    private ArrayList arrYourFileExplain = new ArrayList();

    /// <summary>
    /// bEnglish follows radEng. bDataLoaded is set only when all sixteen files read without error.
    /// bImageIsCreated guards saving until a painted image exists. loadYourData makes the sheet
    /// load happen once. The two bSetFont flags tell the printers to use the dialog fonts and
    /// colours instead of their defaults.
    /// </summary>
    private bool bEnglish = true;
    private bool bDataLoaded = false;
    private bool bImageIsCreated = false;
    private bool loadYourData = false;
    private bool bSetFontJapanese = false;
    private bool bSetFontVietnamese = false;
    /// <summary>
    /// Set by the font dialogs and only read when the matching bSetFont flag is true.
    /// </summary>
    Font japaneseFont;
    Font vietnameseFont;
    Color japaneseColor;
    Color vietnameseColor;

    public Form1()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

    }

    /// <summary>
    /// Writes each string with BinaryWriter.Write(string), which stores a length prefix followed by
    /// the UTF-8 bytes; StringFromBinFile reads this format back. FileMode.Create truncates an
    /// existing file, and closing the writer also closes the stream.
    /// </summary>
    private static void StringToBinFile(string filename, ArrayList strings)
    {
      FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
      BinaryWriter bw = new BinaryWriter(fs);
      foreach (string tmp in strings)
        bw.Write(tmp);
      bw.Close();
    }

    /// <summary>
    /// Appends every length-prefixed string in the file to the given list and returns that same
    /// list. PeekChar returns -1 at the end of the stream, which ends the loop. A missing file
    /// throws from the FileStream constructor, and a truncated record throws from ReadString.
    /// </summary>
    private static ArrayList StringFromBinFile(string filename, ArrayList strings)
    {
      FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
      BinaryReader br = new BinaryReader(fs);
      while (br.PeekChar() != -1)
      {
        string tmp = br.ReadString();
        strings.Add(tmp);
      }
      br.Close();
      return strings;
    }

    /// <summary>
    /// Paths are relative to the working directory. Any exception stops the remaining reads, so
    /// lists read before the failing file keep their contents while later ones stay empty. The
    /// outcome is reported through bDataLoaded and the enabled state of the Create button.
    /// </summary>
    private void readFromBinary()
    {
      try
      {
        StringFromBinFile("img/2.1.im", arr2KyuEnglish2nd);
        StringFromBinFile("img/2.2.im", arr2KyuHanViet2nd);
        StringFromBinFile("img/2.3.im", arr2KyuHiragana2nd);
        StringFromBinFile("img/2.4.im", arr2KyuKanji2nd);
        StringFromBinFile("img/2.5.im", arr2KyuVietnamese2nd);

        StringFromBinFile("img/3.1.im", arr3KyuEnglish2nd);
        StringFromBinFile("img/3.2.im", arr3KyuHanViet2nd);
        StringFromBinFile("img/3.3.im", arr3KyuHiragana2nd);
        StringFromBinFile("img/3.4.im", arr3KyuKanji2nd);
        StringFromBinFile("img/3.5.im", arr3KyuVietnamese2nd);

        StringFromBinFile("img/4.1.im", arr4KyuEnglish2nd);
        StringFromBinFile("img/4.2.im", arr4KyuHanViet2nd);
        StringFromBinFile("img/4.3.im", arr4KyuHiragana2nd);
        StringFromBinFile("img/4.4.im", arr4KyuKanji2nd);
        StringFromBinFile("img/4.5.im", arr4KyuVietnamese2nd);

        StringFromBinFile("img/0.0.im", arrIdiom2nd);
      }
      catch
      {
        bDataLoaded = false;
        // Only Form1_Load calls this method, and bEnglish still holds its initial true then, so
        // the English message is the one shown.
        if (bEnglish)
          MessageBox.Show("There are errors in data", "Errors!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        else
          MessageBox.Show("Có lỗi khi đọc dữ liệu", "Có lỗi!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        btnSetNewImage.Enabled = false;
        return;
      }

      bDataLoaded = true;
      btnSetNewImage.Enabled = true;

    }

    private void Form1_Load(object sender, System.EventArgs e)
    {
      //close disable
      IntPtr hMenu = GetSystemMenu(this.Handle, false);
      // Removes the last item of the window's system menu by position, whatever that item is;
      // count - 1 is its zero-based index.
      int menuItemCount = GetMenuItemCount(hMenu);
      RemoveMenu(hMenu, menuItemCount - 1, MF_BYPOSITION);

      // The designer leaves the list unselected, so this assignment raises
      // ddlStyle_SelectedIndexChanged. That handler applies the plain background bitmap from the
      // field initializer as the wallpaper, with the second style, before any words are drawn.
      ddlStyle.SelectedIndex = 1;

      // Enables or disables the Create button depending on whether every data file loads.
      readFromBinary();

      // The about panel overlays the main controls and is shown only from the menu. Saving stays
      // disabled until btnSetNewImage_Click has painted an image.
      grpAbout.Visible = false;
      btnSaveThisImage.Enabled = false;
    }

    private void btnSet_Click(object sender, System.EventArgs e)
    {
      if (openGraphic.ShowDialog() == DialogResult.OK)
      {
        SetWallpaper(openGraphic.FileName, ddlStyle.SelectedIndex, 0);
      }
    }

    /// <summary>
    /// WallpaperStyle is the dropdown index. Index 0 writes style "2" with tiling off, 1 writes
    /// style "1" with tiling off, and 2 writes style "1" with tiling on. Any other index, such as
    /// -1 when nothing is selected, leaves the registry values unchanged. The values are written
    /// before SystemParametersInfo so that Windows reads the new layout when it reloads the
    /// wallpaper.
    /// </summary>
    private void SetWallpaper(String WallpaperLocation, int WallpaperStyle, int TileWallpaper)
    {
      RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", true);

      switch (WallpaperStyle)
      {
        case 0:
          key.SetValue(@"WallpaperStyle", "2");
          key.SetValue(@"TileWallpaper", "0");
          break;
        case 1:
          key.SetValue(@"WallpaperStyle", "1");
          key.SetValue(@"TileWallpaper", "0");
          break;
        case 2:
          key.SetValue(@"WallpaperStyle", "1");
          key.SetValue(@"TileWallpaper", "1");
          break;
      }

      key.Close();

      // 20 is SPI_SETDESKWALLPAPER. The flags 0x1 and 0x2 are SPIF_UPDATEINIFILE and
      // SPIF_SENDCHANGE, which store the setting in the user profile and broadcast the change to
      // other windows.
      SystemParametersInfo(20, 0, WallpaperLocation, 0x1 | 0x2);
    }

    private string GetCurrentWallpaper()
    {
      RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", false);
      string IsItThere = key.GetValue("WallPaper").ToString();
      key.Close();
      return IsItThere;
    }


    /// <summary>
    /// Handles both checking and unchecking of radEng. radVnm has no CheckedChanged handler, so a
    /// switch to Vietnamese arrives here as radEng turning off. The dropdown is rebuilt in the same
    /// order in either language, so each index keeps the meaning SetWallpaper expects.
    /// </summary>
    private void radEng_CheckedChanged(object sender, System.EventArgs e)
    {
      if (radEng.Checked)
      {
        ddlStyle.Items.Clear();
        ddlStyle.Items.Add("Fit To Screen");
        ddlStyle.Items.Add("Center");
        ddlStyle.Items.Add("Tile");

        grpLevel.Text = "Level";
        // Each branch writes the group title in the language not selected: it reads "Ngôn ngữ"
        // while English is active and "Language" while Vietnamese is.
        grpLanguage.Text = "Ngôn ngữ";
        grpImageSize.Text = "Image Size";
        btnSetNewImage.Text = "Create New Image";

        bEnglish = true;

        lblTitle.Text = "Learning Japanese by Desktop Wallpaper";
        lblInteresting.Text = "Make your study interesting!";
        lblAuthor.Text = "Eltavia Valmera, 2011";
        aboutToolStripMenuItem.Text = "About, Your User Agreement";
        selectFontsToolStripMenuItem.Text = "Select Fonts and Color";
        exitToolStripMenuItem.Text = "Exit";
        btnSaveThisImage.Text = "Save Current Image";
        radYourFile.Text = "Your Excel Data";
      }
      else
      {
        ddlStyle.Items.Clear();
        ddlStyle.Items.Add("Giãn Toàn Màn Hình");
        ddlStyle.Items.Add("Đặt Giữa Màn Hình");
        ddlStyle.Items.Add("Đặt Kiểu Lợp Ngói");

        grpLevel.Text = "Cấp Độ";
        grpLanguage.Text = "Language";
        grpImageSize.Text = "Cỡ Ảnh";
        btnSetNewImage.Text = "Tạo Ảnh Mới";

        bEnglish = false;

        lblTitle.Text = "  Học tiếng Nhật trên Desktop Wallpaper";
        selectFontsToolStripMenuItem.Text = "Chọn Fonts và Màu";
        exitToolStripMenuItem.Text = "Thoát";
        lblAuthor.Text = "Eltavia Thăng, 2011";
        aboutToolStripMenuItem.Text = "Về Chương Trình, Điều kiện Sử Dụng";
        btnSaveThisImage.Text = "Lưu Ảnh Hiện Tại";
        radYourFile.Text = "Dữ liệu Excel của bạn";
      }

      // Rebuilding the items drops the selection, so the style is reset to the second entry and
      // any earlier choice is lost. The assignment raises ddlStyle_SelectedIndexChanged, which
      // re-applies the current bitmap as the wallpaper.
      ddlStyle.SelectedIndex = 1;

    }

    /// <summary>
    /// Static so that the instance field initializer below can read it.
    /// backgroundColorToolStripMenuItem_Click changes it, and the new colour only shows on the next
    /// generated image.
    /// </summary>
    static Color backgroundColor = Color.FromArgb(0, 0x33, 0x00);
    /// <summary>
    /// Starts as a plain 1280 by 1024 fill, so ddlStyle_SelectedIndexChanged has a bitmap to save
    /// before any image is created. btnSetNewImage_Click disposes and replaces it.
    /// </summary>
    Bitmap myDesktopBmp = generateBackground(backgroundColor, 1280, 1024);

    /// <summary>
    /// Returns a new 24-bit bitmap of the given size, filled edge to edge with one colour. The
    /// caller owns the bitmap and must dispose it.
    /// </summary>
    static Bitmap generateBackground(Color backgroundColor, int width, int height)
    {
      Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);

      // Create a SolidBrush object.
      SolidBrush backgroundBrush = new SolidBrush(backgroundColor);

      // Create a graphics object for alteration.
      Graphics g = Graphics.FromImage(bmp);
      // Draw the filled rectangle on the graphics object.
      g.FillRectangle(backgroundBrush, 0, 0, bmp.Width, bmp.Height);

      // Dispose of object.
      g.Dispose();
      backgroundBrush.Dispose();

      return bmp;

    }

    /// <summary>
    /// Paints the Vietnamese layout onto the bitmap in place. Each row puts the kanji, its Han-Viet
    /// reading and its hiragana on one line, and the Vietnamese meaning 30 pixels lower under the
    /// hiragana column; one idiom and a footer line follow. All four word lists are read with the
    /// same random index, so each must have at least Kanji.Count entries.
    /// </summary>
    private void printJapanese_Vietnamese2Image(Bitmap bmp_org, ArrayList Kanji, ArrayList Hanviet, ArrayList Hira, ArrayList Vn, ArrayList Idiom)
    {
      Random rnd = new Random();

      Font fontJap = new Font("ＭＳ 明朝", 25);//18,20,24
      Font fontViet = new Font("Times New Roman", 15);//9
      Font fontExplain = new Font("Times New Roman", 12);//9

      bool[] alreadyDone = new bool[Kanji.Count];
      for (int i = 0; i < Kanji.Count; i++)
        alreadyDone[i] = false;
      // Entries 0 and 1 are marked as used up front and are never drawn. The do-while below ends
      // only when it finds an unused index, so Kanji needs at least totalRandomItems + 2 entries.
      alreadyDone[0] = alreadyDone[1] = true;

      int totalRandomItems, posKanji, posMean, posHira;
      // A width above 1200 only matches the 1280 size, and the 1024 size gets fewer rows with
      // columns further left. Rows step 58 pixels from y = 25. With 15 rows the last starts at 14
      // * 58 + 25 = 837 and its meaning at 867, above the idiom box. With 11 rows the last meaning
      // sits at 10 * 58 + 55 = 635.
      if (bmp_org.Width > 1200)
      {
        totalRandomItems = 15;
        posKanji = 100;
        posMean = 450;
        posHira = 750;
      }
      else
      {
        totalRandomItems = 11;
        posKanji = 20;
        posMean = 350;
        posHira = 600;
      }
      
      Graphics gStamp = Graphics.FromImage(bmp_org);

      SolidBrush colorPrintJapanese = new SolidBrush(Color.Wheat);
      SolidBrush colorPrintViet = new SolidBrush(Color.CadetBlue);
      SolidBrush colorPrintHira = new SolidBrush(Color.CadetBlue);
      SolidBrush colorPrintExplain = new SolidBrush(Color.YellowGreen);

      // Dialog choices override the defaults. The Japanese choice covers the kanji and hiragana;
      // the other covers both the reading and the meaning lines.
      if (bSetFontJapanese)
      {
        fontJap = japaneseFont;
        colorPrintJapanese.Color = japaneseColor;
        colorPrintHira.Color = japaneseColor;
      }
      if (bSetFontVietnamese)
      {
        fontExplain = fontViet = vietnameseFont;
        colorPrintExplain.Color = vietnameseColor;
        colorPrintViet.Color = vietnameseColor;
      }

      for (int i = 0; i < totalRandomItems; i++)
      {
        int ranNumber = 0;
        do
        {
          ranNumber = rnd.Next(Kanji.Count);
        }
        while (alreadyDone[ranNumber]);
        gStamp.DrawString(Kanji[ranNumber].ToString(), fontJap, colorPrintJapanese, posKanji, i * 58 + 25);
        gStamp.DrawString(Hanviet[ranNumber].ToString(), fontViet, colorPrintViet, posMean, i * 58 + 25);
        gStamp.DrawString(Hira[ranNumber].ToString(), fontJap, colorPrintHira, posHira, i * 58 + 25);
        gStamp.DrawString(Vn[ranNumber].ToString(), fontExplain, colorPrintExplain, posHira, i * 58 + 55);
        alreadyDone[ranNumber] = true;
      }

      // The idiom index is not checked against alreadyDone, so any idiom, entries 0 and 1
      // included, can appear.
      int ranNumber2 = rnd.Next(Idiom.Count);
      string idiom = Idiom[ranNumber2].ToString();
      Font fontIdiom = new Font("Times New Roman", 13, FontStyle.Italic);
      SolidBrush colorPrintIdiom = new SolidBrush(Color.Violet);
      float idiomWidth = 980, idiomHeight = 100;
      float posIdiomX, posIdiomY;
      if (bmp_org.Width > 1200)
      {
        posIdiomX = 150;
        posIdiomY = bmp_org.Height-134;
      }
      else
      {
        posIdiomX = 50;
        posIdiomY = bmp_org.Height - 95;
      }
      // The idiom wraps inside a 980 by 100 pixel box. Its top is at 1024 - 134 = 890 or
      // 768 - 95 = 673.
      RectangleF rectIdiom = new RectangleF(posIdiomX, posIdiomY, idiomWidth, idiomHeight);
      gStamp.DrawString(idiom, fontIdiom, colorPrintIdiom, rectIdiom);

      // The footer follows the same width test: 760 across and 70 from the bottom for 1280, and
      // 560 across and 45 from the bottom for 1024.
      Font fontWeb = new Font("Consolas", 9, FontStyle.Italic);
      if (bmp_org.Width > 1200)
        gStamp.DrawString("http://www.wallpaper-programs.example/programs/", fontWeb, colorPrintJapanese, 760, bmp_org.Height - 70);
      else
        gStamp.DrawString("http://www.wallpaper-programs.example/programs/", fontWeb, colorPrintExplain, 560, bmp_org.Height - 45);
      gStamp.Dispose();

    }

    /// <summary>
    /// Paints the English layout: kanji, hiragana and English meaning share one line per row, and
    /// no idiom is drawn. Entries 0 and 1 are skipped the same way, so Kanji needs at least
    /// totalRandomItems + 2 entries, and English and Hira must be at least as long as Kanji.
    /// </summary>
    private void printJapanese_English2Image(Bitmap bmp_org, ArrayList Kanji, ArrayList English, ArrayList Hira)
    {
      Random rnd = new Random();

      Font fontJap = new Font("ＭＳ 明朝", 25);//18,20,24
      Font fontExplain = new Font("Times New Roman", 12);//9
      Font fontHira = new Font("Times New Roman", 15);//9

      bool[] alreadyDone = new bool[Kanji.Count];
      for (int i = 0; i < Kanji.Count; i++)
        alreadyDone[i] = false;
      alreadyDone[0] = alreadyDone[1] = true;
      
      int totalRandomItems, posKanji, posHira, posEnglish;
      // On the 1280 size, 16 rows put the last row at 15 * 58 + 25 = 895. On the 1024 size, 12
      // rows put it at 11 * 58 + 25 = 663.
      if (bmp_org.Width > 1200)
      {
        totalRandomItems = 16;
        posKanji = 100;
        posHira = 350;
        posEnglish = 550;
      }
      else
      {
        totalRandomItems = 12;
        posKanji = 20;
        posHira = 250;
        posEnglish = 450;
      }
      
      Graphics gStamp = Graphics.FromImage(bmp_org);

      SolidBrush colorPrintJapanese = new SolidBrush(Color.Wheat);
      SolidBrush colorPrintViet = new SolidBrush(Color.CadetBlue);
      SolidBrush colorPrintHira = new SolidBrush(Color.CadetBlue);
      SolidBrush colorPrintExplain = new SolidBrush(Color.YellowGreen);

      // Here the Japanese choice also replaces the hiragana font, and the other choice replaces
      // only the English column.
      if (bSetFontJapanese)
      {
        fontHira = fontJap = japaneseFont;
        colorPrintJapanese.Color = japaneseColor;
        colorPrintHira.Color = japaneseColor;
      }
      if (bSetFontVietnamese)
      {
        fontExplain = vietnameseFont;
        colorPrintExplain.Color = vietnameseColor;
        colorPrintViet.Color = vietnameseColor;
      }

      for (int i = 0; i < totalRandomItems; i++)
      {
        int ranNumber = 0;
        do
        {
          ranNumber = rnd.Next(Kanji.Count);
        }
        while (alreadyDone[ranNumber]);

        gStamp.DrawString(Kanji[ranNumber].ToString(), fontJap, colorPrintJapanese, posKanji, i * 58 + 25);
        gStamp.DrawString(Hira[ranNumber].ToString(), fontHira, colorPrintHira, posHira, i * 58 + 25);
        gStamp.DrawString(English[ranNumber].ToString(), fontExplain, colorPrintExplain, posEnglish, i * 58 + 25);

        alreadyDone[ranNumber] = true;
      }

      Font fontWeb = new Font("Consolas", 9, FontStyle.Italic);
      if (bmp_org.Width > 1200)
        gStamp.DrawString("http://www.wallpaper-programs.example/programs/", fontWeb, colorPrintHira, 760, bmp_org.Height - 70);
      else
        gStamp.DrawString("http://www.wallpaper-programs.example/programs/", fontWeb, colorPrintExplain, 560, bmp_org.Height - 45);
      gStamp.Dispose();

    }

    /// <summary>
    /// Paints rows from the spreadsheet data: the Japanese text at y = i * 120 + 45 and its
    /// explanation 60 pixels lower and further right. It returns without drawing when no sheet has
    /// been loaded, which leaves the plain background.
    /// </summary>
    private void printYourSentence2Image(Bitmap bmp_org, ArrayList yourJapanese, ArrayList yourExplain)
    {
      if (!loadYourData)
        return;

      Random rnd = new Random();

      Font fontJap = new Font("MS UI Gothic", 15);
      Font fontExplain = new Font("Times New Roman", 15);//9

      // Unlike the built-in lists, no index is reserved here, so every row of the sheet can
      // appear.
      bool[] alreadyDone = new bool[arrYourFileExplain.Count];
      for (int i = 0; i < arrYourFileExplain.Count; i++)
        alreadyDone[i] = false;

      int totalRandomItems, posKanji, posMean;
      if (bmp_org.Width > 1200)
      {
        totalRandomItems = 10;
        posKanji = 100;
        posMean = 250;
      }
      else
      {
        totalRandomItems = 7;
        posKanji = 20;
        posMean = 270;
      }

      Graphics gStamp = Graphics.FromImage(bmp_org);

      SolidBrush colorPrintJapanese = new SolidBrush(Color.Wheat);
      SolidBrush colorPrintViet = new SolidBrush(Color.CadetBlue);
      SolidBrush colorPrintHira = new SolidBrush(Color.CadetBlue);
      SolidBrush colorPrintExplain = new SolidBrush(Color.YellowGreen);

      if (bSetFontJapanese)
      {
        fontJap = japaneseFont;
        colorPrintJapanese.Color = japaneseColor;
        colorPrintHira.Color = japaneseColor;
      }
      if (bSetFontVietnamese)
      {
        fontExplain = vietnameseFont;
        colorPrintExplain.Color = vietnameseColor;
        colorPrintViet.Color = vietnameseColor;
      }

      for (int i = 0; i < totalRandomItems; i++)
      {
        // Stopping once i reaches the entry count leaves at least one unused index for every pass.
        // The do-while therefore always ends, even for a sheet shorter than totalRandomItems.
        if (i >= arrYourFileExplain.Count) break;
        int ranNumber = 0;
        do
        {
          ranNumber = rnd.Next(arrYourFileExplain.Count);
        }
        while (alreadyDone[ranNumber]);

        gStamp.DrawString(arrYourFileJapanese[ranNumber].ToString(), fontJap, colorPrintJapanese, posKanji, i * 120 + 45);
        gStamp.DrawString(arrYourFileExplain[ranNumber].ToString(), fontExplain, colorPrintExplain, posMean, i * 120 + 105);
        alreadyDone[ranNumber] = true;
      }

      Font fontWeb = new Font("Consolas", 9, FontStyle.Italic);
      if (bmp_org.Width > 1200)
        gStamp.DrawString("http://www.wallpaper-programs.example/programs/", fontWeb, colorPrintJapanese, 760, bmp_org.Height - 70);
      else
        gStamp.DrawString("http://www.wallpaper-programs.example/programs/", fontWeb, colorPrintExplain, 560, bmp_org.Height - 45);
      gStamp.Dispose();

    }

    /// <summary>
    /// Builds a fresh image on every click. The old bitmap is disposed first, and a new one is
    /// filled with the current backgroundColor at the chosen size. The language and level radios
    /// then pick the printer and its lists. The result is written to a fixed BMP file, applied as
    /// the wallpaper and deleted. The final else branches cover radYourFile.
    /// </summary>
    private void btnSetNewImage_Click(object sender, System.EventArgs e)
    {
      // Nothing is drawn if the binary files failed to load; readFromBinary also disables the
      // button in that case.
      if (!bDataLoaded) return;

      myDesktopBmp.Dispose();
      int width;
      int height;
      if (rad_1280_1024.Checked)
      {
        width = 1280;
        height = 1024;
      }
      else
      {
        width = 1024;
        height = 768;
      }

      myDesktopBmp = generateBackground(backgroundColor, width, height);

      if (radEng.Checked) //eng
      {
        if (rad2K.Checked)//english
          printJapanese_English2Image(myDesktopBmp, arr2KyuKanji2nd, arr2KyuEnglish2nd, arr2KyuHiragana2nd);
        else if (rad3K.Checked)
          printJapanese_English2Image(myDesktopBmp, arr3KyuKanji2nd, arr3KyuEnglish2nd, arr3KyuHiragana2nd);
        else if (rad4K.Checked)
          printJapanese_English2Image(myDesktopBmp, arr4KyuKanji2nd, arr4KyuEnglish2nd, arr4KyuHiragana2nd);
        else
          printYourSentence2Image(myDesktopBmp, arrYourFileJapanese, arrYourFileExplain);
      }
      else//viet
      {
        if (rad2K.Checked)
          printJapanese_Vietnamese2Image(myDesktopBmp, arr2KyuKanji2nd, arr2KyuHanViet2nd, arr2KyuHiragana2nd, arr2KyuVietnamese2nd, arrIdiom2nd);
        else if (rad3K.Checked)
          printJapanese_Vietnamese2Image(myDesktopBmp, arr3KyuKanji2nd, arr3KyuHanViet2nd, arr3KyuHiragana2nd, arr3KyuVietnamese2nd, arrIdiom2nd);
        else if (rad4K.Checked)
          printJapanese_Vietnamese2Image(myDesktopBmp, arr4KyuKanji2nd, arr4KyuHanViet2nd, arr4KyuHiragana2nd, arr4KyuVietnamese2nd, arrIdiom2nd);
        else
          printYourSentence2Image(myDesktopBmp, arrYourFileJapanese, arrYourFileExplain);
      }

      // The bitmap goes to disk because SPI_SETDESKWALLPAPER takes a file path, not an image
      // object.
      if (!Directory.Exists("C:\\SpiceNihongoTmp")) Directory.CreateDirectory("C:\\SpiceNihongoTmp");
      myDesktopBmp.Save("C:\\SpiceNihongoTmp\\myDestopBmp.bmp", ImageFormat.Bmp);
      SetWallpaper("C:\\SpiceNihongoTmp\\myDestopBmp.bmp", ddlStyle.SelectedIndex, 0);

      File.Delete("C:\\SpiceNihongoTmp\\myDestopBmp.bmp");

      // Unlocks saving; from here on myDesktopBmp holds a painted image.
      bImageIsCreated = true;
      btnSaveThisImage.Enabled = true;
    }

    private void linkEltaviaHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start(@"http://www.wallpaper-programs.example/programs/");
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      grpAbout.Visible = false;
    }

    /// <summary>
    /// Fills the about label in the current language each time the panel opens, then raises the
    /// group above the other controls so it covers them. btnOk_Click hides it again.
    /// </summary>
    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (bEnglish)
      {
        this.lblAbout.Text = "\r\nThank you for using 'Spice-Nihongo'.";
        this.lblAbout.Text += "\r\n\r\nThis software product is written for any user who wants to learn Japanese, with the hope that it would be useful for the users.";
        this.lblAbout.Text += "\r\n\r\nThe author is not specialty in Japanese. This software is written when the author was studying himself. If you find any error or want more functions, please contact the author. Your ideas and comments are always welcomed!";
        this.lblAbout.Text += "\r\n\r\nThis software is provided without warranty of any kind. The author does not warrant that the software product is error-free. The entire risk that is originated from the software product is assumed by you and users.";
        this.lblAbout.Text += "\r\n\r\nIf the software contains defects or makes damage, you and users, and not the author, assume the entire cost of all necessary servicing, repair or correction. In no event shall the author of the software product be liable for any damages caused by the software product.";
      }
      else
      {
        this.lblAbout.Text = "\r\nCảm ơn bạn đã sử dụng chương trình 'Spice-Nihongo'.";
        this.lblAbout.Text += "\r\n\r\nPhần mềm này được viết cho những người không chuyên có nhu cầu học thêm tiếng Nhật, phương châm là 'học mà chơi - chơi mà học', với hy vọng nó có thể sẽ giúp ích cho người sử dụng.";
        this.lblAbout.Text += "\r\n\r\nTác giả không phải là chuyên gia về tiếng Nhật, phần mềm này được viết khi tác giả tự học. Nếu bạn thấy có lỗi hoặc cần thêm các chức năng vào phần mềm này, hãy liên hệ với tác giả. Tác giả đánh giá eltavia yêu cầu và thiện chí của các bạn!";
        this.lblAbout.Text += "\r\n\r\nPhần mềm này được cung cấp không kèm theo bất kỳ sự đảm bảo nào. Tác giả không đảm bảo rằng phầm mềm là không có lỗi hoặc gây ra lỗi. Tất cả các hệ quả phát sinh khi sử dụng phần mềm này đều do người sử dụng chịu trách nhiệm.";
        this.lblAbout.Text += "\r\n\r\nTác giả không chịu bất cứ trách nhiệm nào về thiệt hại do phần mềm này gây ra (nếu có).";
      }
      grpAbout.BringToFront();
      grpAbout.Visible = true;
    }

    /// <summary>
    /// FileName stays empty when the dialog is cancelled, so nothing is written. OpenFile creates
    /// or overwrites the chosen file. The format comes from the 1-based FilterIndex in the filter's
    /// order (1 PNG, 2 JPEG, 3 BMP), not from the extension the user types.
    /// </summary>
    private void btnSaveThisImage_Click(object sender, EventArgs e)
    {
      if (!bImageIsCreated) return;

      SaveFileDialog saveDialog = new SaveFileDialog();
      saveDialog.Filter = "Png Image|*.png|JPeg Image|*.jpg|Bitmap Image|*.bmp";
      saveDialog.Title = "Save Current Image File";
      saveDialog.ShowDialog();

      if (saveDialog.FileName != "")
      {
        FileStream fs = (System.IO.FileStream)saveDialog.OpenFile();

        switch (saveDialog.FilterIndex)
        {
          case 1:
            this.myDesktopBmp.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
            break;
          case 2:
            this.myDesktopBmp.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
            break;
          case 3:
            this.myDesktopBmp.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
            break;
        }

        fs.Close();
      }
    }

    /// <summary>
    /// Re-applies the current bitmap with the newly chosen layout through the same temporary file
    /// as btnSetNewImage_Click. It also runs when code sets SelectedIndex, as in Form1_Load and
    /// radEng_CheckedChanged.
    /// </summary>
    private void ddlStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Directory.Exists("C:\\SpiceNihongoTmp")) Directory.CreateDirectory("C:\\SpiceNihongoTmp");
      myDesktopBmp.Save("C:\\SpiceNihongoTmp\\myDestopBmp.bmp", ImageFormat.Bmp);
      SetWallpaper("C:\\SpiceNihongoTmp\\myDestopBmp.bmp", ddlStyle.SelectedIndex, 0);
      
      File.Delete("C:\\SpiceNihongoTmp\\myDestopBmp.bmp");
    }

    /// <summary>
    /// Loads the sheet only the first time the radio is checked, and later checks reuse the lists.
    /// A cancelled dialog returns before loadYourData is set, so the next check asks for a file
    /// again.
    /// </summary>
    private void radYourFile_CheckedChanged(object sender, EventArgs e)
    {
      if (loadYourData) return;
      if (!radYourFile.Checked) return;
      OpenFileDialog openFileDialog = new OpenFileDialog();
      string tmpFile;
      openFileDialog.InitialDirectory = "c:\\";
      openFileDialog.Filter = "excel files (*.xls)|*.xls|All files (*.*)|*.*";
      openFileDialog.FilterIndex = 1;
      openFileDialog.RestoreDirectory = true;
      
      if (openFileDialog.ShowDialog() == DialogResult.OK)
        tmpFile = openFileDialog.FileName;
      else
        return;

      Excel.Application excelApp;
      Excel.Workbook xlsWorkBook;
      Excel.Worksheet xlsWorkSheet;
      Excel.Range range;
      string str;
      int rCnt = 0;
      int cCnt = 0;

      excelApp = new Excel.Application();
      // The third argument opens the workbook read-only. Only the first worksheet is read.
      xlsWorkBook = excelApp.Workbooks.Open(tmpFile, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
      xlsWorkSheet = (Excel.Worksheet)xlsWorkBook.Worksheets.get_Item(1);
      range = xlsWorkSheet.UsedRange;
      // Each used row adds one entry to both lists. Column 1 becomes the Japanese text, and each
      // further column is appended with ". ", so a row A, B, C yields "A" and "B. C. ". A null
      // Value2 from an empty cell becomes an empty string through Convert.ToString.
      for (rCnt = 1; rCnt <= range.Rows.Count; rCnt++)
      {
        string tmpStr = "";
        for (cCnt = 1; cCnt <= range.Columns.Count; cCnt++)
        {
          str = Convert.ToString((range.Cells[rCnt, cCnt] as Excel.Range).Value2);
          if (cCnt == 1)
            arrYourFileJapanese.Add(str);
          else
            tmpStr += str + ". ";
        }
        arrYourFileExplain.Add(tmpStr);
      }
      // Excel is told to quit and its COM wrappers are released, so the Excel process can exit
      // once the data is copied into the lists.
      xlsWorkBook.Close(true, null, null);
      excelApp.Quit();
      releaseObject(xlsWorkSheet);
      releaseObject(xlsWorkBook);
      releaseObject(excelApp);
      loadYourData = true;
    }
    /// <summary>
    /// Releases the runtime callable wrapper of a COM object, then forces a garbage collection. A
    /// failure is shown in a message box instead of being thrown.
    /// </summary>
    private void releaseObject(object obj)
    {
      try
      {
        System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
        obj = null;
      }
      catch (Exception ex)
      {
        obj = null;
        MessageBox.Show("Unable to release the Object " + ex.ToString());
      }
      finally
      {
        GC.Collect();
      }
    }

    /// <summary>
    /// The chosen font and colour apply to the Japanese text in every layout, starting with the
    /// next generated image.
    /// </summary>
    private void japaneseFontToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FontDialog japaneseFontDialog = new FontDialog();
      japaneseFontDialog.ShowApply = true;
      japaneseFontDialog.ShowColor = true;
      japaneseFontDialog.ShowEffects = true;
      japaneseFontDialog.ShowHelp = true;
      if (japaneseFontDialog.ShowDialog() == DialogResult.OK)
      {
        japaneseFont = japaneseFontDialog.Font;
        japaneseColor = japaneseFontDialog.Color;
        bSetFontJapanese = true;
      }
    }

    /// <summary>
    /// This sets the vietnameseFont fields. In the English layout they replace only the English
    /// column; in the Vietnamese layout they replace the Han-Viet and meaning text; in the sheet
    /// layout they replace the explanation.
    /// </summary>
    private void englishFontToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FontDialog vietnameseFontDialog = new FontDialog();
      vietnameseFontDialog.ShowApply = true;
      vietnameseFontDialog.ShowColor = true;
      vietnameseFontDialog.ShowEffects = true;
      vietnameseFontDialog.ShowHelp = true;
      if (vietnameseFontDialog.ShowDialog() == DialogResult.OK)
      {
        vietnameseFont = vietnameseFontDialog.Font;
        vietnameseColor = vietnameseFontDialog.Color;
        bSetFontVietnamese = true;
      }
    }

    /// <summary>
    /// Only changes the static colour; the wallpaper is not repainted until the next Create click.
    /// </summary>
    private void backgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColorDialog backDialog = new ColorDialog();
      backDialog.AllowFullOpen = true;
      backDialog.ShowHelp = true;
      if (backDialog.ShowDialog() == DialogResult.OK)
        backgroundColor = backDialog.Color;
    }

    /// <summary>
    /// Minimizing hides the window; clicking or double-clicking the tray icon restores it.
    /// </summary>
    private void Form1_Resize(object sender, EventArgs e)
    {
      if (this.WindowState == FormWindowState.Minimized)
      {
        this.Hide();
        ShowInTaskbar = true;
      }
    }

    private void showToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Show();
      this.WindowState = FormWindowState.Normal;
      ShowInTaskbar = true;
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Brings a hidden window back and returns it to normal size; notifyIcon1_Click does the same
    /// on a single click.
    /// </summary>
    private void notifyIcon1_DoubleClick(object sender, EventArgs e)
    {
      Show();
      this.WindowState = FormWindowState.Normal;
      ShowInTaskbar = true;
    }

    private void notifyIcon1_Click(object sender, EventArgs e)
    {
      Show();
      this.WindowState = FormWindowState.Normal;
      ShowInTaskbar = true;
    }

    /// <summary>
    /// KeyPreview is not set in the designer, so this handler only sees keys while the form itself
    /// has focus. For that reason each focusable control below has its own Escape handler that
    /// hides the window the same way, and the tray icon brings it back.
    /// </summary>
    private void Form1_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void btnSetNewImage_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void btnSaveThisImage_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void btnOk_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void ddlStyle_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void rad_1280_1024_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void rad_1024_768_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void radEng_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void radVnm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void rad2K_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void rad3K_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void rad4K_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }

    private void radYourFile_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
        this.Hide();  
    }
  }
}
