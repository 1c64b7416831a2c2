using System;
using System.Drawing;
using System.IO;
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
    private Form1 form;

    public Form1Tests()
    {
      // Form1 reads img/ from the working folder, and the user32 stand-in writes wallpaper.bmp there.
      Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
      Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop").Close();
      File.Delete("wallpaper.bmp");
    }

    public void Dispose()
    {
      if (form != null)
        form.Dispose();
    }

    private void Start()
    {
      form = new Form1();
      form.Show();
      Application.DoEvents();
    }

    private T Field<T>(string name)
    {
      return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Answers the next modal dialog from a timer tick, as a user would, and returns the dialog.
    /// </summary>
    private static Func<Form> Answer(Action<Form> fill)
    {
      Form dialog = null;
      Timer timer = new Timer { Interval = 200 };
      timer.Tick += (s, e) =>
      {
        foreach (Form open in Application.OpenForms)
          if (open.Modal)
          {
            timer.Stop();
            dialog = open;
            fill(open);
            return;
          }
      };
      timer.Start();
      return () => dialog;
    }

    private static void Press(Control parent, string text)
    {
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

    private static Bitmap Wallpaper()
    {
      return new Bitmap(new MemoryStream(File.ReadAllBytes("wallpaper.bmp")));
    }

    /// <summary>
    /// True when every fourth pixel of the area, across and down, is the colour.
    /// </summary>
    private static bool Plain(Bitmap bitmap, Rectangle area, Color color)
    {
      for (int y = area.Top; y < area.Bottom; y += 4)
        for (int x = area.Left; x < area.Right; x += 4)
          if (bitmap.GetPixel(x, y).ToArgb() != color.ToArgb())
            return false;
      return true;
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
      File.Move("img/0.0.im", "0.0.im.aside");
      try
      {
        Func<Form> box = Answer(dialog => Press(dialog, "OK"));
        Start();

        Assert.Equal("Errors!", box().Text);
        Assert.Equal("There are errors in data", box().GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box()));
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
        Assert.False(Plain(wallpaper, new Rectangle(0, 0, 1280, 1024), Color.FromArgb(0, 51, 0)));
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
        Assert.False(Plain(wallpaper, new Rectangle(0, 0, 1024, 660), Color.FromArgb(0, 51, 0)));
        // The idiom's band, below the last row and above the address.
        Assert.False(Plain(wallpaper, new Rectangle(50, 670, 500, 50), Color.FromArgb(0, 51, 0)));
      }
      Assert.True(Field<Button>("btnSaveThisImage").Enabled);
    }

    [Fact]
    public void StyleListWritesTheRegistryAndAppliesTheImage()
    {
      Start();
      ComboBox style = Field<ComboBox>("ddlStyle");
      string[][] pairs = { new[] { "2", "0" }, new[] { "1", "0" }, new[] { "1", "1" } };
      foreach (int index in new[] { 0, 2, 1 })
      {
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
      Assert.Equal("0", Desktop("TileWallpaper"));

      Field<RadioButton>("radEng").PerformClick();
      Assert.Equal("Create New Image", Field<Button>("btnSetNewImage").Text);
      Assert.Equal("Center", style.Text);
    }
  }
}
