/*
 * Serves the 56 pictogram images by index from the embedded resources. Until PreparePictograms'
 * background worker has loaded them all into a dictionary, GetImage reads each image straight from
 * the resources; afterwards it returns the cached instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Pictograms
{
/// <summary>
/// ピクトグラムイメージを取得する
/// </summary>
  public class Pictogram
  {
    private const int PictogramCount = 56;

    private Pictogram()
    {
    }

    /// <summary>イメージを取得</summary>
    /// <param name="idx">番目</param>
    public static Image GetImage(int idx)
    {
      // Valid indices run from 0 to 55; anything else returns null.
      if (idx < 0 || idx > PictogramCount - 1) {
        return null;
      }

      if (_BufferingDone) {
        return _BufferedImages[idx];
      } else {
        // Index 7 becomes key "_07", matching the resource names.
        return Images.ResourceManager.GetObject("_" + idx.ToString("00")) as Image;
      }
    }

    public static int Count { get { return PictogramCount; } }

    public static void PreparePictograms()
    {
      _PictogramPrepare.WorkerReportsProgress = false;
      _PictogramPrepare.WorkerSupportsCancellation = false;
      _PictogramPrepare.DoWork += _PictogramPrepare_DoWork;
      _PictogramPrepare.RunWorkerAsync();
    }

    private static void _PictogramPrepare_DoWork(object sender, DoWorkEventArgs e)
    {
      for (int i = 0; i < PictogramCount; i++) {
        _BufferedImages.Add(i, Images.ResourceManager.GetObject("_" + i.ToString("00")) as Image);
      }

      // Set only after the loop has added all 56 entries, so GetImage switches to the cache once
      // it is full.
      _BufferingDone = true;
    }

    private static BackgroundWorker _PictogramPrepare = new BackgroundWorker();
    private static Dictionary<int, Image> _BufferedImages = new Dictionary<int, Image>(PictogramCount);
    private static bool _BufferingDone = false;
  }
}
