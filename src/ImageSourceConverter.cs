/*
 * Declares an empty public class with no fields, properties or methods.
 */
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public class ImageSourceConverter
    {
    }
}
