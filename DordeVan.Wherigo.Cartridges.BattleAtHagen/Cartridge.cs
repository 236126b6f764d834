/*
 * Describes the Battle at Hagen cartridge to the engine and wires its game objects together. The
 * constructor fills in display metadata, the start point and the cover and icon media. OnInit adds
 * five zones, one task and the Glossary item to the shared IWherigo state, and OnStart switches
 * the opening task on. Zones and tasks look each other up through that shared state, so they
 * depend on OnInit having added them.
 */
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Media;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Tasks;
using System;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen
{
    public class Cartridge : DordeVan.Wherigo.Cartridge, ICartridge
    {
        public Cartridge (IWherigo state) : base(state)
        {
            Name = "Battle at Hagen";
            Description = "\"Legend of Gegeodon\" : Chapter 2" + Environment.NewLine;
            Description += "This Wherigo cache follows the events of the first chapter, \"Gegeodon Revived\", and starts at the first gravel parking lot at Hagen-Stone Park.";
            Activity = CartridgeActivity.CacheInTrash;
            StartingLocationDescription = "The parking lot";
            StartingLocation = new ZonePoint(35.95063330332445, -79.7364999771118, 0);
            Version = "1.00";
            Company = "Trailwise Games, Ltd.";
            Author = "Trailwise";
            BuilderVersion = "0.1";
            // Parsing with the invariant culture reads the string month first whatever the device
            // culture is, so the value does not shift between locales.
            CreateDate = DateTime.Parse("1/19/2020 8:56 AM", System.Globalization.CultureInfo.InvariantCulture);
            TargetDevice = "Blazor";
            TargetDeviceVersion = "0.1";
            CountryId = 2;
            StateId = 1;

            Media = new Gegeodon();
            Icon = new CartIcon();
        }

        public void OnInit ()
        {
            // Register any zones with the Wherigo Engine
            Wherigo.Zones.Add(new Zones.Chapel(Wherigo));
            Wherigo.Zones.Add(new HitchingPost(Wherigo));
            Wherigo.Zones.Add(new Jail(Wherigo));
            // Chapel and Overlook are qualified with Zones because the Media namespace, also
            // imported, has classes with the same names.
            Wherigo.Zones.Add(new Zones.Overlook(Wherigo));
            Wherigo.Zones.Add(new Tavern(Wherigo));

            // Register any tasks with the Wherigo Engine
            Wherigo.Tasks.Add(new VisitChapel(Wherigo));

            // Register the items the player carries (Media has a Glossary too)
            Wherigo.Inventory.Add(new Items.Glossary(Wherigo));
        }

        /// <summary>
        /// Activates VisitChapel through the shared state, so OnInit must already have registered
        /// the task.
        /// </summary>
        public void OnStart ()
        {
            // Called when the cartridge has been started
            Wherigo.GetTask<VisitChapel>().IsActive = true;
        }
    }
}
