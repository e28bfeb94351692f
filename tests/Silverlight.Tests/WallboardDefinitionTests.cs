/*
 * Round-trip test of a wallboard definition that holds a grid size, colours, a background and one
 * queue statistic tile. WallboardDefinitionManager serializes it and reads it back, and each
 * colour is compared as an A,R,G,B string so all four channels are checked at once.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Xunit;

namespace Silverlight.Tests
{
    /// <summary>
    /// The wallboard definition as 030 writes it (the stored definition) and as App.LoadDefinition reads it back from
    /// the InitParams. On Mono its WPF types (Color, Stretch) load from the PresentationCore stand-in.
    /// </summary>
    public class WallboardDefinitionTests
    {
        /// <summary>
        /// Formats a Color as its decimal channels, so a single Equal compares all four. For
        /// example, A 64 and B 99 with R and G unset gives "64,0,0,99".
        /// </summary>
        private static string Argb(Color color)
        {
            return color.A + "," + color.R + "," + color.G + "," + color.B;
        }

        [Fact]
        public void DefinitionWrittenByTheManagerIsReadBackWithItsColours()
        {
            WallboardDefinition definition = new WallboardDefinition
            {
                Rows = 2,
                Columns = 3,
                ForegroundColor = new Color { A = 255, R = 12, G = 34, B = 56 },
                BackgroundColorRange = new ColorRange
                {
                    StartColor = new Color { A = 200, R = 191, G = 10, B = 20 },
                    EndColor = new Color { A = 128, R = 1, G = 2, B = 3 }
                },
                Background = new Background { ImageName = "Images/GreyBackground.png", StretchMode = Stretch.UniformToFill, TileSize = new Size(100, 50) },
                MovableEntities = new List<MovableEntity>
                {
                    new MovableEntity(new QueueStatisticCell
                    {
                        QueueId = 7,
                        StatisticId = 3,
                        ColourScheme = new ColourScheme { ForegroundColor = new Color { A = 255, R = 250 }, BackgroundColor = new Color { A = 64, B = 99 } }
                    }, 1, 2, "QueueStatisticCellControl")
                }
            };

            string xml = WallboardDefinitionManager.Serialize(definition);
            // the form of the definitions App holds: a colour as its A, R, G and B bytes
            Assert.Contains("<R>12</R>", xml);

            // The read-back object is built only from the XML text, so any field the serializer
            // drops shows up as a default below.
            WallboardDefinition read = WallboardDefinitionManager.Deserialize(xml);

            Assert.Equal("255,12,34,56", Argb(read.ForegroundColor));
            Assert.Equal("200,191,10,20", Argb(read.BackgroundColorRange.StartColor));
            Assert.Equal("128,1,2,3", Argb(read.BackgroundColorRange.EndColor));
            Assert.Equal(Stretch.UniformToFill, read.Background.StretchMode);
            Assert.Equal(50, read.Background.TileSize.Height);
            // Assert.Single also fails unless the list holds exactly one entity, and returns that
            // entity.
            MovableEntity tile = Assert.Single(read.MovableEntities);
            Assert.Equal(MovableEntityType.QueueStatisticCell, tile.MovableEntityType);
            Assert.Equal(7, tile.QueueStatisticCell.QueueId);
            // Channels left out of an initializer stay 0, which is why 250 is followed by two
            // zeros.
            Assert.Equal("255,250,0,0", Argb(tile.QueueStatisticCell.ColourScheme.ForegroundColor));
            Assert.Equal("64,0,0,99", Argb(tile.QueueStatisticCell.ColourScheme.BackgroundColor));
        }
    }
}
