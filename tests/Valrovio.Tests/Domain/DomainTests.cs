/*
 * Unit tests for the domain layer: change tracking in ChangeTrackingBindingList over BaseEntity
 * items, cloning and value copying of entities, field rules built by FieldFactory, the shared
 * in-memory repository store, numeric type checks and sequential Guids. Person is a minimal
 * BaseEntity whose setter goes through SetProperty, and the list and entity tests rely on that
 * path. Colour and Signup are plain classes used by the repository and the validator. None of
 * these tests touches a database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valrovio.Domain.Collections;
using Valrovio.Domain.Concrete;
using Valrovio.Domain.Concrete.Repositories;
using Valrovio.Domain.Models;
using Valrovio.Domain.Validation;
using Xunit;

namespace Valrovio.Tests.Domain
{
    public class DomainTests
    {
        /// <summary>
        /// Name is routed through SetProperty with its property name, the path the tracking and
        /// PropertyChanged assertions depend on to see edits.
        /// </summary>
        public class Person : BaseEntity<Person>
        {
            private string _name;
            public string Name { get { return _name; } set { SetProperty(ref _name, value, "Name"); } }
        }

        public class Colour
        {
            public string Name { get; set; }
        }

        public class ColourRepository : InMemoryBaseRepository<Colour>
        {
            /// <summary>
            /// A static counter, shared by all instances and tests, that counts how often
            /// InitializeData runs. The fills-once test expects 1, so it assumes no other code in
            /// the run creates a ColourRepository.
            /// </summary>
            public static int Fills;
            protected override void InitializeData()
            {
                Fills++;
                AddRange(new[] { new Colour { Name = "Red" }, new Colour { Name = "Blue" } });
            }
        }

        public class Signup
        {
            public string Name { get; set; }
            public string Email { get; set; }
        }

        /// <summary>
        /// Builds a new list of Ann (Id 1) and Bob (Id 2) as the tracked starting state. It hands
        /// back both items so a test can edit them directly rather than through the list.
        /// </summary>
        private static ChangeTrackingBindingList<Person> People(out Person ann, out Person bob)
        {
            ann = new Person { Id = 1, Name = "Ann" };
            bob = new Person { Id = 2, Name = "Bob" };
            return new ChangeTrackingBindingList<Person>(new List<Person> { ann, bob });
        }

        [Fact]
        public void ChangeTrackingList_RecordsEditInsertDelete_AndUndoAllRestoresTheStart()
        {
            Person ann, bob;
            var list = People(out ann, out bob);
            int dataChanged = 0;
            list.DataChanged += (s, e) => dataChanged++;
            Assert.False(list.IsDirty);

            // The edit is made on the item, not through the list, and is still recorded as an
            // update.
            ann.Name = "Anne";
            var cid = new Person { Id = 3, Name = "Cid" };
            list.Add(cid);
            list.Remove(bob);

            Assert.True(list.IsDirty);
            Assert.True(dataChanged > 0);
            Assert.Equal(new[] { ann }, list.GetUpdatedItems());
            Assert.Equal(new[] { cid }, list.GetInsertedItems());
            Assert.Equal(new[] { bob }, list.GetDeletedItems());
            // The expected order is updated, then inserted, then deleted items. The removed bob is
            // still returned even though he is no longer in the list.
            Assert.Equal(new[] { ann, cid, bob }, list.GetAllItems());

            // Undo restores Ann's name, drops Cid and puts Bob back after Ann, which is what the
            // name sequence below checks.
            list.UndoAllChanges();

            Assert.False(list.IsDirty);
            Assert.Equal(new[] { "Ann", "Bob" }, list.Select(p => p.Name));

            // an item added before a reset and edited after it is undone like any other
            list.Add(cid);
            // ResetTracking makes the current three items the new baseline. Undo therefore
            // restores Cid's name as it was at the reset, "Cid", instead of removing him.
            list.ResetTracking();
            cid.Name = "Sid";
            list.UndoAllChanges();
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, list.Select(p => p.Name));
        }

        [Fact]
        public void ChangeTrackingList_UndoItemRevertsAnEditOrDropsAnInsert()
        {
            Person ann, bob;
            var list = People(out ann, out bob);
            ann.Name = "Anne";
            // There are two edits before the undo, so UndoItemChanges has to restore the tracked
            // original "Ann", not the intermediate "Anne".
            ann.Name = "Annie";
            var cid = new Person { Id = 3, Name = "Cid" };
            list.Add(cid);

            list.UndoItemChanges(ann);
            // Undoing an inserted item removes it from the list. With both changes undone, IsDirty
            // goes back to false.
            list.UndoItemChanges(cid);

            Assert.Equal(new[] { "Ann", "Bob" }, list.Select(p => p.Name));
            Assert.False(list.IsDirty);
            Assert.Throws<ArgumentNullException>(() => list.UndoItemChanges(null));
        }

        [Fact]
        public void BaseEntity_CloneIsDetachedAndCopyValuesRestores()
        {
            var ann = new Person { Id = 1, Name = "Ann" };
            int changed = 0;
            ann.PropertyChanged += (s, e) => changed++;
            // The clone has none of ann's PropertyChanged subscribers, so renaming it leaves
            // changed at 0.
            var clone = (Person)ann.Clone();
            clone.Name = "Other";
            Assert.Equal(0, changed);

            ann.AcceptChanges();
            // CopyValues after AcceptChanges pulls the clone's Name into ann. That raises exactly
            // one PropertyChanged and marks ann as changed again.
            ann.CopyValues(clone);
            Assert.Equal("Other", ann.Name);
            Assert.True(ann.IsChanged);
            Assert.Equal(1, changed);
        }

        [Fact]
        public void FieldValidation_AcceptsAValidModel()
        {
            // The arguments are property name, display name, minimum and maximum length. The
            // validated variant adds a pattern and a message whose {0} becomes the display name,
            // as "E-mail is not valid" below shows.
            var fields = new List<Field>
            {
                FieldFactory.GenerateRequiredField("Name", "Name", 2, 5),
                FieldFactory.GenerateValidatedRequiredField("Email", "E-mail", 3, 50, @"^\S+@\S+\.\S+$", "{0} is not valid"),
            };
            Assert.Empty(FieldValidation.ValidateModels(fields, new Signup { Name = "Ann", Email = "ann@example.org" }));
            Assert.Equal(2, fields[0].MinLength);
            // A required field built this way has an empty string as its default.
            Assert.Equal("", fields[0].Default);
        }

        [Fact]
        public void FieldValidation_ReportsOneBrokenRulePerField()
        {
            var fields = new List<Field>
            {
                FieldFactory.GenerateRequiredField("Name", "Name", 2, 5),
                FieldFactory.GenerateValidatedRequiredField("Email", "E-mail", 3, 50, @"^\S+@\S+\.\S+$", "{0} is not valid"),
            };
            var optional = new List<Field> { FieldFactory.GenerateValidatedOptionalField("Email", @"^\S+@\S+$", "bad") };

            // Traced: "Annabel" has 7 characters, over the maximum of 5. "nope" has 4 characters,
            // inside 3 to 50, but has no @ and so fails the pattern. One broken rule is reported
            // per field, in field order.
            var tooLong = FieldValidation.ValidateModels(fields, new Signup { Name = "Annabel", Email = "nope" });
            Assert.Equal(new[] { "Name:Must be <= 5 character(s).", "Email:E-mail is not valid" }, tooLong.Select(r => r.Property + ":" + r.Rule));
            // A missing Name reports only Required, with no length rule on top. "A" is one
            // character, below the minimum of 2.
            Assert.Equal("Required", FieldValidation.ValidateModels(fields, new Signup { Email = "a@b.cd" }).Single().Rule);
            Assert.Equal("Must be >= 2 character(s).", FieldValidation.ValidateModels(fields, new Signup { Name = "A", Email = "a@b.cd" }).Single().Rule);
            // An optional field whose value is null passes, even though it has a pattern.
            Assert.Empty(FieldValidation.ValidateModels(optional, new Signup()));
        }

        [Fact]
        public void InMemoryRepository_FillsOnceAndSharesTheStore()
        {
            // Adding through first and reading through second shows that both share one store,
            // filled once: Red and Blue from InitializeData, then Green.
            var first = new ColourRepository();
            first.Add(new Colour { Name = "Green" });
            var second = new ColourRepository();

            Assert.Equal(1, ColourRepository.Fills);
            Assert.Equal(new[] { "Red", "Blue", "Green" }, second.Get.Select(c => c.Name));
        }

        [Fact]
        public void ObjectType_TellsNumericTypes()
        {
            Assert.True(Valrovio.Domain.System.ObjectType.IsNumericType(5m));
            Assert.False(Valrovio.Domain.System.ObjectType.IsNumericType("5"));
            // Given as a Type, int? does not count as numeric for this check, while a decimal
            // value does.
            Assert.False(Valrovio.Domain.System.ObjectType.IsNumericType(typeof(int?)));
        }

        [Fact]
        public void MSSqlGuid_GivesNewIdsThatSortInTheOrderMadeAsSqlServerSortsThem()
        {
            Guid first = Valrovio.Domain.System.MSSqlGuid.NewSequentialId();
            Guid second = Valrovio.Domain.System.MSSqlGuid.NewSequentialId();
            Assert.NotEqual(Guid.Empty, first);
            Assert.NotEqual(first, second);
            // SqlGuid compares as SQL Server orders uniqueidentifier values.
            Assert.True(new System.Data.SqlTypes.SqlGuid(second).CompareTo(new System.Data.SqlTypes.SqlGuid(first)) > 0);
        }
    }
}
