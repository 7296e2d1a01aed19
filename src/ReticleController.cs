/*
 * Builds a Reticle from an XML file. The root must be named reticle and carry a name attribute.
 * Its children supply the center pixel, the resolution as pixels and an angle, BDC rows as point y
 * values, and a base64 image. Missing or unparsable values fall back to sentinels, and a Reticle
 * is returned only when every required part is present. Otherwise the result is null. Unknown
 * elements are skipped, and a repeated center, resolution or image overrides the earlier one.
 * Points from every bdc element accumulate.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    static class ReticleController
    {
        public static class Serialization
        {
            public static Reticle Read( string file )
            {
                Reticle result = null;
                string name = null;
                // -1 and null serve as "not found" markers, which the final validity check tests.
                int x = -1;
                int y = -1;
                int res = -1;
                Angle angleRes = null;
                Image image = null;
                List<int> bdcs = new List<int>();

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ConformanceLevel = ConformanceLevel.Document;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                XmlDocument xml = new XmlDocument();
                // A missing file or malformed XML throws out of this method rather than producing
                // null.
                using ( XmlReader reader = XmlReader.Create( file ) )
                {
                    xml.Load( reader );
                }
                // Initial unit handed to Angle.TryParse together with angleRes.
                Angle.Unit angleUnit = Angle.Unit.Mil;
                // Any other root name skips all parsing, so the method returns null.
                if ( xml.DocumentElement.Name == "reticle" )
                {
                    if ( xml.DocumentElement.Attributes[ "name" ] != null )
                    {
                        name = xml.DocumentElement.Attributes[ "name" ].Value;
                    }
                    foreach ( XmlNode rootChild in xml.DocumentElement.ChildNodes )
                    {
                        if ( rootChild.Name == "center" )
                        {
                            if ( rootChild.Attributes[ "x" ] != null )
                            {
                                if ( !int.TryParse( rootChild.Attributes[ "x" ].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out x ) )
                                {
                                    // int.TryParse leaves 0 on failure, which would pass the x >=
                                    // 0 check, so the value is reset to -1 to count as missing.
                                    x = -1;
                                }
                            }
                            if ( rootChild.Attributes[ "y" ] != null )
                            {
                                if ( !int.TryParse( rootChild.Attributes[ "y" ].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out y ) )
                                {
                                    y = -1;
                                }
                            }
                        }
                        else if ( rootChild.Name == "resolution" )
                        {
                            if ( rootChild.Attributes[ "pixel" ] != null )
                            {
                                if ( !int.TryParse( rootChild.Attributes[ "pixel" ].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out res ) )
                                {
                                    // Reset because a failed parse leaves 0, and the final check
                                    // requires a pixel count above zero.
                                    res = -1;
                                }
                            }
                            if ( rootChild.Attributes[ "angle" ] != null )
                            {
                                if ( !Angle.TryParse( rootChild.Attributes[ "angle" ].Value, ref angleRes, ref angleUnit ) )
                                {
                                    // A failed parse discards any partial value so the final check
                                    // rejects the file.
                                    angleRes = null;
                                }
                            }
                        }
                        else if ( rootChild.Name == "bdc" )
                        {
                            foreach ( XmlNode point in rootChild.ChildNodes )
                            {
                                int y2;
                                // Other child elements, and points with a missing or non-integer
                                // y, are skipped silently instead of failing the load.
                                if ( point.Name == "point" )
                                {
                                    if ( point.Attributes[ "y" ] != null &&
                                        int.TryParse( point.Attributes[ "y" ].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out y2 ) )
                                    {
                                        bdcs.Add( y2 );
                                    }
                                }
                            }
                        }
                        else if ( rootChild.Name == "image" )
                        {
                            string imageText = rootChild.InnerText;
                            try
                            {
                                // Decodes the element text. Malformed base64 or undecodable image
                                // bytes throw, and the catch below turns that into a missing
                                // image.
                                byte[] pictureBytes = Convert.FromBase64CharArray( imageText.ToCharArray(), 0, imageText.Length );
                                // The stream is left open because Image.FromStream needs it for
                                // the image's whole lifetime.
                                MemoryStream buffer = new MemoryStream( pictureBytes );
                                image = Image.FromStream( buffer );
                            }
                            catch ( Exception )
                            {
                                image = null;
                            }
                        }
                    }
                }
                // Zero is a valid center coordinate, but the pixel count must be positive because
                // Reticle divides by it. For example, a file with center and resolution but no
                // usable image returns null.
                if ( name != null && x >= 0 && y >= 0 && res > 0 && angleRes != null && image != null )
                {
                    result = new Reticle( name, x, y, angleRes, res, image );
                    // Marks are added in file order, so GetBDC indices follow the order of point
                    // elements.
                    foreach ( int t in bdcs )
                    {
                        result.AddBDC( t );
                    }
                }
                return result;
            }
        }
    }
}
