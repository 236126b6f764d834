/*
 * Inventory item the player carries: it shows the glossary image and offers one command, which
 * opens a titled message box with the tear image.
 */
using System.Collections.Generic;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Media;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Items
{
    public class Glossary : ZItem
    {
        public Glossary (IWherigo state) : base(state)
        {
            Name = "Glossary";
            Description = "Need to know something about the story?  Look here!";
            Visible = true;
            Media = new Media.Glossary();
            Commands = new List<ZCommand>
            {
                new ZCommand(OnAgathasTear) { Text = "Agatha's Tear", Enabled = true },
            };
        }

        /// <summary>
        /// Command handler bound in the constructor; it builds a fresh Media.Tear each time the
        /// command is pressed.
        /// </summary>
        void OnAgathasTear ()
        {
            Wherigo.PlayerApp.MessageBox(new MessageBox
            {
                Title = "Agatha's Tear",
                Media = new Media.Tear()
            });
        }
    }
}
