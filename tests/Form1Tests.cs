/*
 * Tests that start the real Form1 in this process, drive its private controls through reflection,
 * and check what results: wallpaper.bmp in the working folder, the Desktop values under the
 * current user's registry key, and the state of the controls. Modal dialogs block the test thread,
 * so Answer must be called before the click that opens them; a Windows Forms timer then fills them
 * in from inside the dialog's own message loop. The working folder, the image file, the registry
 * key and a static colour field are shared by every test, which is why parallel runs are turned
 * off below.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopWallpaper.Tests
{
  /// <summary>
  /// Drives the real form as Program shows it and reads what the user gets: the wallpaper file,
  /// the registry and the form's controls.
  /// </summary>
  public class Form1Tests : IDisposable
  {
    /// <summary>
    /// Stays null until Start runs, which is why Dispose checks it.
    /// </summary>
    private Form1 form;
    /// <summary>
    /// A Windows Forms timer ticks through the message loop, so it still fires while a modal
    /// dialog's loop is running.
    /// </summary>
    private readonly Timer timer = new Timer { Interval = 200 };
    /// <summary>
    /// Every dialog already answered is kept here, so no dialog is handled twice, and the count
    /// picks the action for the next one.
    /// </summary>
    private readonly List<Form> dialogs = new List<Form>();

    public Form1Tests()
    {
      // Form1 reads img/ from the working folder, and the user32 stand-in writes wallpaper.bmp there.
      Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
      // Creates the key if it is absent so that OpenSubKey in Desktop never returns null; the
      // handle is closed straight away.
      Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop").Close();
      // Clears the image left by an earlier test, so each check sees only what this test wrote;
      // File.Delete does not throw when the file is missing.
      File.Delete("wallpaper.bmp");
    }

    public void Dispose()
    {
      timer.Dispose();
      if (form != null)
        form.Dispose();
    }

    private void Start()
    {
      form = new Form1();
      form.Show();
      // Lets queued window messages be handled before any assertion is made.
      Application.DoEvents();
    }

    private T Field<T>(string name)
    {
      // A wrong name makes GetField return null, and the test then fails with a
      // NullReferenceException.
      return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Answers each modal dialog from a timer tick, as a user would: the nth with the nth action,
    /// or with the last one. The dialogs are kept in order.
    /// </summary>
    private void Answer(params Action<Form>[] fills)
    {
      // xUnit creates a new instance for each test, so the handler and the dialogs list start
      // empty every time.
      timer.Tick += (s, e) =>
      {
        // OpenForms includes the main form, and the Modal check skips it; at most one new dialog
        // is answered per tick.
        foreach (Form open in Application.OpenForms)
          if (open.Modal && !dialogs.Contains(open))
          {
            dialogs.Add(open);
            // For example, with two actions a third dialog gets Min(3, 2) - 1 = 1, which is the
            // second action; with a single action every dialog gets that one.
            fills[Math.Min(dialogs.Count, fills.Length) - 1](open);
            return;
          }
      };
      timer.Start();
    }

    private static Action<Form> FileName(string name, string button, int type = 0)
    {
      return dialog =>
      {
        // Relies on the order of the dialog's combo boxes: the first is given the file type index
        // and the second the file name.
        ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().ToArray();
        boxes[0].SelectedIndex = type;
        boxes[1].Text = name;
        Press(dialog, button);
      };
    }

    private static void Press(Control parent, string text)
    {
      // Searches depth-first. The return ends only the current level, so a match inside a child
      // does not stop the search of later siblings.
      foreach (Control control in parent.Controls)
      {
        if (control is Button && control.Text == text)
        {
          ((Button)control).PerformClick();
          return;
        }
        Press(control, text);
      }
    }

    private static string Message(Form box)
    {
      return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
    }

    private static Bitmap Wallpaper()
    {
      // Reading the bytes first keeps the file unlocked, since a Bitmap made from a file path
      // holds that file open.
      return new Bitmap(new MemoryStream(File.ReadAllBytes("wallpaper.bmp")));
    }

    private static bool Any(Bitmap bitmap, Rectangle area, Predicate<Color> match)
    {
      for (int y = area.Top; y < area.Bottom; y++)
        for (int x = area.Left; x < area.Right; x++)
          if (match(bitmap.GetPixel(x, y)))
            return true;
      return false;
    }

    private static bool Drawn(Color pixel)
    {
      // ToArgb is compared because Color equality also compares names; RGB (0, 51, 0) is the
      // start-up background checked in the first test.
      return pixel.ToArgb() != Color.FromArgb(0, 51, 0).ToArgb();
    }

    private static string Desktop(string name)
    {
      using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop"))
        return (string)key.GetValue(name);
    }

    [Fact]
    public void StartAppliesTheStartUpBitmapAndLoadsTheLists()
    {
      Start();

      using (Bitmap wallpaper = Wallpaper())
      {
        Assert.Equal(new Size(1280, 1024), wallpaper.Size);
        Assert.Equal(Color.FromArgb(0, 51, 0).ToArgb(), wallpaper.GetPixel(640, 512).ToArgb());
      }
      Assert.Equal("1", Desktop("WallpaperStyle"));
      Assert.Equal("0", Desktop("TileWallpaper"));
      Assert.True(Field<Button>("btnSetNewImage").Enabled);
    }

    [Fact]
    public void StartWithAMissingListReportsErrorsAndKeepsCreateDisabled()
    {
      // Moving this list aside makes loading fail; the finally block puts it back even when an
      // assertion fails.
      File.Move("img/0.0.im", "0.0.im.aside");
      try
      {
        // Answer is set up before Start because the error box is modal and appears while the form
        // starts.
        Answer(dialog => Press(dialog, "OK"));
        Start();

        Assert.Equal("Errors!", dialogs.Single().Text);
        Assert.Equal("There are errors in data", Message(dialogs[0]));
        Assert.False(Field<Button>("btnSetNewImage").Enabled);
      }
      finally
      {
        File.Move("0.0.im.aside", "img/0.0.im");
      }
    }

    [Fact]
    public void CreateNewImageInEnglishDrawsTheWordsOfALongerList()
    {
      Start();
      // The 4 Kyu list is longer than the 2 Kyu one.
      Field<RadioButton>("rad4K").PerformClick();
      Field<Button>("btnSetNewImage").PerformClick();

      using (Bitmap wallpaper = Wallpaper())
      {
        Assert.Equal(new Size(1280, 1024), wallpaper.Size);
        Assert.True(Any(wallpaper, new Rectangle(0, 0, 1280, 1024), Drawn));
      }
      Assert.True(Field<Button>("btnSaveThisImage").Enabled);
    }

    [Fact]
    public void CreateNewImageInVietnameseDrawsTheWordsAndAnIdiom()
    {
      Start();
      Field<RadioButton>("radVnm").PerformClick();
      Field<RadioButton>("rad3K").PerformClick();
      Field<RadioButton>("rad_1024_768").PerformClick();
      Field<Button>("btnSetNewImage").PerformClick();

      using (Bitmap wallpaper = Wallpaper())
      {
        Assert.Equal(new Size(1024, 768), wallpaper.Size);
        Assert.True(Any(wallpaper, new Rectangle(0, 0, 1024, 660), Drawn));
        // The idiom's band, below the last row and above the address.
        Assert.True(Any(wallpaper, new Rectangle(50, 670, 500, 50), Drawn));
      }
      Assert.True(Field<Button>("btnSaveThisImage").Enabled);
    }

    [Fact]
    public void StyleListWritesTheRegistryAndAppliesTheImage()
    {
      Start();
      ComboBox style = Field<ComboBox>("ddlStyle");
      // pairs[i] holds the WallpaperStyle and TileWallpaper values expected for index i; for
      // example, index 2 expects "1" and "1".
      string[][] pairs = { new[] { "2", "0" }, new[] { "1", "0" }, new[] { "1", "1" } };
      foreach (int index in new[] { 0, 2, 1 })
      {
        // Deleting the file first proves that this selection is what writes it again.
        File.Delete("wallpaper.bmp");
        style.SelectedIndex = index;

        Assert.Equal(pairs[index], new[] { Desktop("WallpaperStyle"), Desktop("TileWallpaper") });
        Assert.True(File.Exists("wallpaper.bmp"));
      }
    }

    [Fact]
    public void LanguageSwitchRelabelsTheFormAndAppliesTheImageInCenter()
    {
      Start();
      ComboBox style = Field<ComboBox>("ddlStyle");
      style.SelectedIndex = 2;

      Field<RadioButton>("radVnm").PerformClick();
      Assert.Equal("Tạo Ảnh Mới", Field<Button>("btnSetNewImage").Text);
      Assert.Equal("Đặt Giữa Màn Hình", style.Text);
      // Index 2 writes TileWallpaper "1" in the previous test, so "0" here shows that the language
      // switch applied the image again.
      Assert.Equal("0", Desktop("TileWallpaper"));

      Field<RadioButton>("radEng").PerformClick();
      Assert.Equal("Create New Image", Field<Button>("btnSetNewImage").Text);
      Assert.Equal("Center", style.Text);
    }

    [Fact]
    public void SaveWritesTheImageInTheChosenFormat()
    {
      string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
      string jpeg = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
      Start();
      Field<Button>("btnSetNewImage").PerformClick();
      // The first save dialog gets the PNG path with type 0, and the second gets the JPEG path
      // with type 1.
      Answer(FileName(png, "Save"), FileName(jpeg, "Save", 1));

      Field<Button>("btnSaveThisImage").PerformClick();
      Field<Button>("btnSaveThisImage").PerformClick();

      // PNG files begin with 0x89 followed by "PNG"; JPEG files begin with the start-of-image
      // marker FF D8.
      Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
      Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(jpeg).Take(2));
      File.Delete(png);
      File.Delete(jpeg);
    }

    [Fact]
    public void AboutShowsTheAgreementInTheCurrentLanguageAndOkHidesIt()
    {
      Start();
      GroupBox about = Field<GroupBox>("grpAbout");

      Field<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
      Assert.True(about.Visible);
      Assert.StartsWith("\r\nThank you for using", Field<Label>("lblAbout").Text);
      Field<Button>("btnOk").PerformClick();
      Assert.False(about.Visible);

      Field<RadioButton>("radVnm").PerformClick();
      Field<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
      Assert.True(about.Visible);
      Assert.StartsWith("\r\nCảm ơn bạn", Field<Label>("lblAbout").Text);
    }

    [Fact]
    public void ChosenFontsAndBackgroundAreUsedByTheNextImage()
    {
      // The field is static, so the chosen colour would outlive this form; the finally block
      // restores it for later tests.
      FieldInfo background = typeof(Form1).GetField("backgroundColor", BindingFlags.NonPublic | BindingFlags.Static);
      object startColor = background.GetValue(null);
      Color chosen = Color.Empty;
      try
      {
        Start();
        // A base colour swatch in the colour dialog, then a font with a colour in each font dialog.
        Answer(dialog =>
        {
          // Takes the first base colour swatch, reads its colour, and selects it by raising its
          // click.
          Control swatch = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl").Controls[0];
          chosen = (Color)swatch.GetType().GetProperty("InternalColor").GetValue(swatch);
          Raise(swatch, "OnClick", EventArgs.Empty);
          Press(dialog, "OK");
        }, Font("IPAGothic", 9), Font("DejaVu Sans", 10));
        Field<ToolStripMenuItem>("backgroundColorToolStripMenuItem").PerformClick();
        Field<ToolStripMenuItem>("japaneseFontToolStripMenuItem").PerformClick();
        Field<ToolStripMenuItem>("englishFontToolStripMenuItem").PerformClick();
        Field<Button>("btnSetNewImage").PerformClick();

        using (Bitmap wallpaper = Wallpaper())
        {
          // The top-right corner pixel is expected to show the background.
          Assert.Equal(chosen.ToArgb(), wallpaper.GetPixel(1279, 0).ToArgb());
          // Kanji and hiragana from x = 100, the English from x = 550.
          Assert.True(Any(wallpaper, new Rectangle(100, 25, 440, 900), pixel => pixel.ToArgb() == Color.Red.ToArgb()));
          Assert.True(Any(wallpaper, new Rectangle(550, 25, 500, 900), pixel => pixel.ToArgb() == Color.Lime.ToArgb()));
        }
      }
      finally
      {
        background.SetValue(null, startColor);
      }
    }

    /// <summary>
    /// Chooses the font and the colour at that index of the font dialog's colour list.
    /// </summary>
    private static Action<Form> Font(string name, int color)
    {
      return dialog =>
      {
        ListBox[] lists = dialog.Controls.OfType<ListBox>().ToArray();
        // Relies on list order: the third list gets the font name and the first gets "20".
        lists[2].SelectedItem = name;
        lists[0].SelectedItem = "20";
        dialog.Controls.OfType<GroupBox>().Single(g => g.Text == "Effects").Controls.OfType<ComboBox>().Single().SelectedIndex = color;
        Press(dialog, "OK");
      };
    }

    [Fact]
    public void ExcelDataLoadsTheRowsAndTheNextImageDrawsThem()
    {
      Start();
      // The first dialog opens the workbook by full path, and every later message box is answered
      // with OK.
      Answer(FileName(Path.GetFullPath("words.xls"), "Open"), dialog => Press(dialog, "OK"));

      Field<RadioButton>("radYourFile").PerformClick();

      // The fourth row has an empty first cell and a number in its last cell.
      Assert.Equal(new[] { "猫", "犬", "鳥", "" }, Field<ArrayList>("arrYourFileJapanese").Cast<string>());
      // Numbers come through as text, so the fourth row's explanation ends in "100. ".
      Assert.Equal(new[] { "ねこ. cat. ", "いぬ. dog. ", "とり. bird. ", "ひゃく. 100. " }, Field<ArrayList>("arrYourFileExplain").Cast<string>());
      // Form1's releaseObject reports each of the three stand-in objects, which are not COM objects.
      Assert.All(dialogs.Skip(1), box => Assert.StartsWith("Unable to release the Object", Message(box)));
      // One open dialog plus three message boxes.
      Assert.Equal(4, dialogs.Count);

      Field<Button>("btnSetNewImage").PerformClick();
      using (Bitmap wallpaper = Wallpaper())
        Assert.True(Any(wallpaper, new Rectangle(100, 45, 400, 400), Drawn));
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
      Start();
      Field<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();

      Assert.True(form.IsDisposed);
    }

    [Fact]
    public void EscHidesTheWindowAndTheTrayIconShowsIt()
    {
      Start();
      NotifyIcon tray = Field<NotifyIcon>("notifyIcon1");

      // Escape hides the form from either control, and both a tray click and a double click show
      // it again.
      Raise(Field<ComboBox>("ddlStyle"), "OnKeyDown", new KeyEventArgs(Keys.Escape));
      Assert.False(form.Visible);
      Raise(tray, "OnClick", EventArgs.Empty);
      Assert.True(form.Visible);

      Raise(Field<Button>("btnSetNewImage"), "OnKeyDown", new KeyEventArgs(Keys.Escape));
      Assert.False(form.Visible);
      Raise(tray, "OnDoubleClick", EventArgs.Empty);
      Assert.True(form.Visible);
    }

    /// <summary>
    /// Raises an event through the component's own non-public On... method, as its input would.
    /// </summary>
    private static void Raise(object target, string method, EventArgs args)
    {
      // Finds the method by name only, so it fails if the type has several non-public overloads
      // with that name.
      target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { args });
    }
  }
}
