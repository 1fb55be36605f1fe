/*
 * Looks up shared styles by key in the FormControlStyles.xaml resource dictionary embedded in this
 * assembly. The dictionary is loaded lazily, once per thread that asks for it. A missing
 * dictionary, a missing key or a resource that is not a Style all yield null.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Exceptions;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;

namespace VALNEVIK.Huxley.RF.Forms.Controls.Styles;

internal class FormControlsStyleFactory
{
    /// <summary>
    /// ThreadLocal gives each thread its own ResourceDictionary instance, loaded on that thread's
    /// first access.
    /// </summary>
    private static readonly ThreadLocal<ResourceDictionary> _resourceDictionary = new(() =>
    {
        var uri = BuildUri("Controls/Styles/FormControlStyles.xaml");
        if (uri == null) return null;

        return new ResourceDictionary { Source = uri };
    });

    protected static ResourceDictionary ResourceDictionary => _resourceDictionary.Value;

    public static Style GetStyle(string key)
    {
        return GetResource(key) as Style;
    }

    public static object GetResource(string key)
    {
        if (!string.IsNullOrEmpty(key) && ResourceDictionary != null && ResourceDictionary.Contains(key))
            return ResourceDictionary[key];

        return null;
    }

    private static Uri BuildUri(string path)
    {
        try
        {
            var assemblyName =
                Path.GetFileNameWithoutExtension(typeof(FormControlsStyleFactory).Assembly.ManifestModule.Name);
            // Builds a relative component URI from the assembly's module file name without its
            // extension.
            return new Uri("/" + assemblyName + ";component/" + path, UriKind.Relative);
        }
        catch (RFException ex)
        {
            RFLogger.LogError(ex);
            return null;
        }
    }
}
