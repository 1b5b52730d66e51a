/*
 * Registers the activity type that shows each shared page key, filling the dictionary that
 * navigation uses to start activities.
 */
using System;
using System.Collections.Generic;

using ReDraw.Shared.Navigation;
using ReDraw.Droid.Activities;
using Android.App;

namespace ReDraw.Droid.Navigation
{
    public class PageAssociation : IPageAssociation
    {
        public void AssociatePages(Dictionary<string, Type> pageKeys)
        {
            // Dictionary.Add throws on a duplicate key, so this can be called only once per
            // dictionary.
            pageKeys.Add(Pages.Main, typeof(MainActivity));
            pageKeys.Add(Pages.Playing, typeof(PlayingActivity));
            pageKeys.Add(Pages.Settings, typeof(SettingsActivity));
            pageKeys.Add(Pages.Levels, typeof(LevelsActivity));
            pageKeys.Add(Pages.Packs, typeof(PacksActivity));
            pageKeys.Add(Pages.Purchase, typeof(PurchaseActivity));
            pageKeys.Add(Pages.Help, typeof(HelpActivity));
            pageKeys.Add(Pages.Finished, typeof(FinishedActivity));
        }
    }
}
