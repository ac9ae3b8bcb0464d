/*
 * Turns a short resource path into a versioned, strongly named source URI and loads it as this
 * dictionary's Source, taking the version and public key token from _XceedVersionInfo.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Xceed.Utils.Wpf.Markup
{
  // This class applies the right PublicKeyToken to resource dictionaries.
  [EditorBrowsable( EditorBrowsableState.Never )]
  public sealed class XceedResourceDictionary : ResourceDictionary
  {
    public XceedResourceDictionary()
    {
      // Starts empty rather than null, so the getter never returns null; the setter rejects null.
      m_xceedSource = string.Empty;
    }

    public string XceedSource
    {
      get
      {
        return m_xceedSource;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "XceedSource" );

        m_xceedSource = value;

        // A count of 2 keeps everything after the first semicolon together:
        // "/Asm;component/X.xaml" gives "/Asm" and "component/X.xaml".
        string[] splits = m_xceedSource.Split( new char[] { ';' }, 2, StringSplitOptions.RemoveEmptyEntries ); //split at after the first semi-colon .

        if( splits.Length != 2 )
          throw new ArgumentException( "Invalid URI format.", "XceedSource" );

        // That example becomes "/Asm;V<Version>;<PublicKeyToken>;component/X.xaml".
        string uriString = 
              splits[ 0 ] 
              + ";V" 
              + _XceedVersionInfo.Version 
              + ";" 
              + _XceedVersionInfo.PublicKeyToken 
              + ";" 
              + splits[ 1 ];

        Uri uri = new Uri( uriString, UriKind.RelativeOrAbsolute );
        base.Source = uri;

      }
    }

    string m_xceedSource;
  }

}
