namespace Pictograms
{
  /// <summary>強く型付けされたリソース クラスで、文字列を検索したりするためのものです。</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Images
  {

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Images()
    {
    }

    /// <summary>このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。</summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if ((resourceMan == null))
        {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pictograms.Images", typeof(Images).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>このリソース クラスを使用して、すべての文字列リソースの検索に現在のスレッドの CurrentUICulture プロパティをオーバーライドします。</summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    internal static global::System.Drawing.Bitmap _00
    {
      get
      {
        object obj = ResourceManager.GetObject("_00", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _01
    {
      get
      {
        object obj = ResourceManager.GetObject("_01", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _02
    {
      get
      {
        object obj = ResourceManager.GetObject("_02", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _03
    {
      get
      {
        object obj = ResourceManager.GetObject("_03", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _04
    {
      get
      {
        object obj = ResourceManager.GetObject("_04", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _05
    {
      get
      {
        object obj = ResourceManager.GetObject("_05", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _06
    {
      get
      {
        object obj = ResourceManager.GetObject("_06", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _07
    {
      get
      {
        object obj = ResourceManager.GetObject("_07", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _08
    {
      get
      {
        object obj = ResourceManager.GetObject("_08", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _09
    {
      get
      {
        object obj = ResourceManager.GetObject("_09", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _10
    {
      get
      {
        object obj = ResourceManager.GetObject("_10", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _11
    {
      get
      {
        object obj = ResourceManager.GetObject("_11", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _12
    {
      get
      {
        object obj = ResourceManager.GetObject("_12", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _13
    {
      get
      {
        object obj = ResourceManager.GetObject("_13", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _14
    {
      get
      {
        object obj = ResourceManager.GetObject("_14", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _15
    {
      get
      {
        object obj = ResourceManager.GetObject("_15", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _16
    {
      get
      {
        object obj = ResourceManager.GetObject("_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _17
    {
      get
      {
        object obj = ResourceManager.GetObject("_17", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _18
    {
      get
      {
        object obj = ResourceManager.GetObject("_18", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _19
    {
      get
      {
        object obj = ResourceManager.GetObject("_19", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _20
    {
      get
      {
        object obj = ResourceManager.GetObject("_20", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _21
    {
      get
      {
        object obj = ResourceManager.GetObject("_21", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _22
    {
      get
      {
        object obj = ResourceManager.GetObject("_22", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _23
    {
      get
      {
        object obj = ResourceManager.GetObject("_23", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _24
    {
      get
      {
        object obj = ResourceManager.GetObject("_24", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _25
    {
      get
      {
        object obj = ResourceManager.GetObject("_25", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _26
    {
      get
      {
        object obj = ResourceManager.GetObject("_26", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _27
    {
      get
      {
        object obj = ResourceManager.GetObject("_27", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _28
    {
      get
      {
        object obj = ResourceManager.GetObject("_28", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _29
    {
      get
      {
        object obj = ResourceManager.GetObject("_29", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _30
    {
      get
      {
        object obj = ResourceManager.GetObject("_30", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _31
    {
      get
      {
        object obj = ResourceManager.GetObject("_31", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _32
    {
      get
      {
        object obj = ResourceManager.GetObject("_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _33
    {
      get
      {
        object obj = ResourceManager.GetObject("_33", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _34
    {
      get
      {
        object obj = ResourceManager.GetObject("_34", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _35
    {
      get
      {
        object obj = ResourceManager.GetObject("_35", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _36
    {
      get
      {
        object obj = ResourceManager.GetObject("_36", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _37
    {
      get
      {
        object obj = ResourceManager.GetObject("_37", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _38
    {
      get
      {
        object obj = ResourceManager.GetObject("_38", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _39
    {
      get
      {
        object obj = ResourceManager.GetObject("_39", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _40
    {
      get
      {
        object obj = ResourceManager.GetObject("_40", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _41
    {
      get
      {
        object obj = ResourceManager.GetObject("_41", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _42
    {
      get
      {
        object obj = ResourceManager.GetObject("_42", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _43
    {
      get
      {
        object obj = ResourceManager.GetObject("_43", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _44
    {
      get
      {
        object obj = ResourceManager.GetObject("_44", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _45
    {
      get
      {
        object obj = ResourceManager.GetObject("_45", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _46
    {
      get
      {
        object obj = ResourceManager.GetObject("_46", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _47
    {
      get
      {
        object obj = ResourceManager.GetObject("_47", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _48
    {
      get
      {
        object obj = ResourceManager.GetObject("_48", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _49
    {
      get
      {
        object obj = ResourceManager.GetObject("_49", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _50
    {
      get
      {
        object obj = ResourceManager.GetObject("_50", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _51
    {
      get
      {
        object obj = ResourceManager.GetObject("_51", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _52
    {
      get
      {
        object obj = ResourceManager.GetObject("_52", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _53
    {
      get
      {
        object obj = ResourceManager.GetObject("_53", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _54
    {
      get
      {
        object obj = ResourceManager.GetObject("_54", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }

    internal static global::System.Drawing.Bitmap _55
    {
      get
      {
        object obj = ResourceManager.GetObject("_55", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
  }
}
