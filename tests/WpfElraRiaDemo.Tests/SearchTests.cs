using System;
using System.Collections.Generic;
using Xunit;
using WpfElraRiaDemo.DataObjects.Collection;
using WpfElraRiaDemo.DataObjects.Types;

namespace WpfElraRiaDemo.Tests
{
    /// <summary>
    /// The ArcticList searches, called and cast as ApplyFilters chains them.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// A boom with every string property empty, as a blank data file field loads, except those
        /// given.
        /// </summary>
        private static BoomData Item(string country = "", string response = "", string owner = "", Uri url = null)
        {
            // Every string property starts empty, so no search in these tests meets a null string.
            var item = new BoomData();
            foreach (var property in typeof (BoomData).GetProperties())
            {
                if (property.PropertyType == typeof (string))
                {
                    property.SetValue(item, string.Empty);
                }
            }
            item.LocationCountry = country;
            item.ResponseType = response;
            item.Owner = owner;
            // url defaults to null, so only an item given a url has a Uri.
            item.BoomManufacturerURL = url;
            return item;
        }

        [Fact]
        public void FieldSearchMatchesWholeValuesIgnoringCase()
        {
            var norway = Item("Norway");
            var lower = Item("norway");
            var booms = new Boom {norway, lower, Item("Norway North"), Item("Sweden")};

            // The cast shows that a match returns a List<BoomData>, not a Boom collection.
            var result = (List<BoomData>) booms.Search(new List<string> {"NORWAY"}, "LocationCountry");

            // "Norway North" is left out because the field search compares whole values, ignoring
            // only case.
            Assert.Equal(new[] {norway, lower}, result);
        }

        [Fact]
        public void NoTermsOrUnknownFieldGiveEveryItem()
        {
            var booms = new Boom {Item("Norway"), Item("Sweden")};

            // Assert.Same shows that with no terms or an unknown field the collection itself comes
            // back, not a copy.
            Assert.Same(booms, booms.Search(new List<string>(), "LocationCountry"));
            Assert.Same(booms, booms.Search(new List<string> {"Norway"}, "NoSuchField"));
            Assert.Same(booms, booms.Search(new List<string>(), "ResponseType", true));
            Assert.Same(booms, booms.Search(new List<string> {"Norway"}, "NoSuchField", true));
        }

        [Fact]
        public void ContainsSearchMatchesPartOfValueOnce()
        {
            var mechanical = Item(response: "MechanicalRecovery");
            var booms = new Boom {mechanical, Item(response: "Dispersant")};

            // Both terms match the one item, yet it is returned once. "Dispersant" matches neither
            // term.
            var result = (List<BoomData>) booms.Search(new List<string> {"mechanical", "Recovery"}, "ResponseType", true);

            Assert.Equal(new[] {mechanical}, result);
        }

        [Fact]
        public void FreeTextMatchesStringPropertiesButNotUris()
        {
            var owned = Item(owner: "Harbour Authority");
            var booms = new Boom {owned, Item(url: new Uri("https://www.harbour.example/"))};

            // The Uri host contains "harbour" but is not searched.
            var result = (List<BoomData>) booms.Search("HARBOUR");

            Assert.Equal(new[] {owned}, result);
        }

        [Fact]
        public void TermListSearchKeepsItemOncePerMatchedTerm()
        {
            var owned = Item(owner: "Harbour Authority");
            var booms = new Boom {owned, Item(owner: "Coastal Agency")};

            var result = (List<BoomData>) booms.Search(new List<string> {"harbour", "AUTHORITY", "fleet"});

            // Unlike the field search, each matched term adds the item again: two of the three
            // terms match, so it appears twice.
            Assert.Equal(new[] {owned, owned}, result);
        }
    }
}
