/*
 * Models one e-book page: EBookItem holds the page image URL, its pixel size and a list of
 * TextItem regions. Each region carries an order, audio, translation, rotation and one or more
 * rectangles on that image. GetDemoData builds a sample page whose single item spans two
 * rectangles.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class TextItem
    {
        public int Order { set; get; }
        public string Audio { set; get; }
        public string Translate { set; get; }
        public List<Rectangle> Locations { set; get; }
        /// <summary>
        /// The one rectangle and the audio files of an item read from a page's XML.
        /// </summary>
        public Rectangle Location { set; get; }
        public List<string> Audios { set; get; } = new List<string>();
        public double Rotation { set; get; }
        public TextItem()
        {
            // Locations is created here so callers can Add to it without a null check.
            Locations = new List<Rectangle>();
        }
    }

    public class EBookItem
    {
        public int UnitNo { set; get; }
        public string CourseName { set; get; }
        public string ImageUrl { set; get; }
        public int ImageWidth { set; get; } = 2049;
        public int ImageHeight { set; get; } = 1930;
        public List<TextItem> Items { set; get; }
        public EBookItem()
        {
            Items = new List<TextItem>();
        }

        public static EBookItem GetDemoData()
        {
            var x = new EBookItem { ImageUrl = "http://demo.example/ebook/img/book.png" };
            TextItem textItem = new TextItem
            {
                Order = 1,
                Audio = "NRE-B1U1-EP-01.mp3",
            };
            // Rectangle takes x, y, width, height, so this box covers x 250–480 and y 220–320 on
            // the page image.
            textItem.Locations.Add(new Rectangle(250, 220, 230, 100));
            textItem.Locations.Add(new Rectangle(1180, 180, 170, 60));
            x.Items.Add(textItem);
            return x;
        }
    }
}
