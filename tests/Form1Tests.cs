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
  }
}
