/*
 * Checks Module1's handlers for reference-counted strings and lists, binary streams, debug text,
 * meta-type registration and shared-count release. Each test builds values through Module1 and
 * passes them in, with a null first argument where the handler takes one. It then checks the
 * results through counts read by Ref, stream bytes or text. One test clears and releases the
 * module's cached meta-type state.
 */
using Xunit;

public unsafe class ValueTests
{
    /// <summary>
    /// NewData receives the item count and 24, and the loop stores one QString per item in the
    /// array at _Ptr.
    /// </summary>
    static QString List(params string[] items)
    {
        QString list = Module1.NewData(items.Length, 24);
        for (int i = 0; i < items.Length; i++)
        {
            ((QString*)list._Ptr)[i] = Module1.MakeQString(items[i]);
        }
        return list;
    }

    /// <summary>
    /// Reads the first int at address d, which the assertions treat as a reference count.
    /// </summary>
    static int Ref(long d) => *(int*)d;

    [Fact]
    public void MetaTypeHandlersCarryQStringsAndLists()
    {
        QString a = Module1.MakeQString("Armor"), b = Module1.MakeQString("Armory"), c;
        Module1.DefaultConstructQString(null, &c);
        Assert.Equal(0, c._D);
        Module1.CopyQString(null, &c, &a);
        // Copying into c shares a's data, so the count is 2; assigning b over c at the next step
        // drops it back to 1.
        Assert.Equal(2, Ref(a._D));
        Assert.True(Module1.EqualQString(null, &a, &c));
        // "Armor" is a prefix of "Armory", so it sorts first but not the reverse.
        Assert.True(Module1.LessThanQString(null, &a, &b));
        Assert.False(Module1.LessThanQString(null, &b, &a));
        Module1.AssignQString(null, &c, &b);
        Assert.Equal(1, Ref(a._D));
        Assert.Equal("Armory", Module1.Text(&c));

        QDataStream ds = Module1.NewDataStream();
        QString x = List("a", "b"), y = List("a", "c"), read = default;
        Module1.WriteQString(null, &ds, &a);
        Module1.WriteStorage(null, &ds, &x);
        // Rewinding the stream is needed before the values are read back in the order they were
        // written.
        Module1.Stream(&ds).Position = 0;
        Module1.ReadQString(null, &ds, &c);
        Module1.ReadStorage(null, &ds, &read);
        Assert.Equal("Armor", Module1.Text(&c));
        Assert.True(Module1.StorageEqual(null, &x, &read));
        Assert.False(Module1.StorageEqual(null, &x, &y));
        // The lists differ only in their second element, so "b" before "c" makes x less than y.
        Assert.True(Module1.StorageLess(null, &x, &y));

        QDebug dbg = Module1.NewDebug();
        Module1.DebugQString(null, &dbg, &c);
        Module1.DebugInt(null, &dbg, &x._Size);
        // Each debug write leaves a trailing space, and the string appears in quotes.
        Assert.Equal("\"Armor\" 2 ", Module1.DebugText(&dbg).ToString());
        Module1.DestroyQString(null, &c);
        Module1.DestroyStorageSlot(null, &read);
    }

    [Fact]
    public void ValueTypesRoundTripThroughAStream()
    {
        QDataStream ds = Module1.NewDataStream();
        QString empty = default, read = Module1.MakeQString("old");
        byte two = 2;
        bool flag = false;
        int button = 0x4000, set = 0;
        QPixmap pixmap = new QPixmap { _Width = 640, _Height = 480 }, pixmapRead;
        Module1.WriteQString(null, &ds, &empty);
        Module1.WriteBool(null, &ds, &two);
        Module1.WriteStandardButtonStream(null, &ds, &button);
        Module1.WritePixmap(null, &ds, &pixmap);
        // The empty string writes FF FF FF FF, the byte 2 is written as bool 1, and 0x4000 appears
        // as 00 00 40 00, making nine bytes.
        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 1, 0, 0, 0x40, 0 }, Module1.Stream(&ds).ToArray()[..9]);
        Module1.Stream(&ds).Position = 0;
        // read starts as "old", and reading the empty string resets its _D to 0.
        Module1.ReadQString(null, &ds, &read);
        Module1.ReadBool(null, &ds, &flag);
        Module1.ReadButtonSetFromStream(null, &ds, &set);
        Module1.ReadPixmap(null, &ds, &pixmapRead);
        Assert.Equal(0, read._D);
        Assert.True(flag);
        Assert.Equal(button, set);
        Assert.Equal(480, pixmapRead._Height);
    }

    [Fact]
    public void MetaTypesRegisterOnceUnderEachName()
    {
        // These are the same name with and without a space before the star.
        fixed (byte* n1 = "MessageBoxHelper*"u8, n2 = "MessageBoxHelper *"u8)
        {
            QByteArray name = new QByteArray { _Ptr = (sbyte*)n1, _Size = 17 }, alias = new QByteArray { _Ptr = (sbyte*)n2, _Size = 18 };
            int id = Module1.GetNormalizedTypeCode(&name);
            Assert.True(id >= 65536);
            Assert.Equal(id, Module1.GetNormalizedTypeCode(&alias));
            Assert.NotEqual(id, Module1.GetNormalizedTypeHash(&name));
            // Both spellings are stored under one id, so the name table holds 2 entries.
            Assert.Equal(2, Module1._MetaTypeNames.Count);
        }
        Module1.ClearCachedState();
        Assert.Empty(Module1._MetaTypeNames);
        QMetaObject* meta = Module1.GetStaticMetaObject(null);
        // The meta object is created once and returned again until ReleaseSharedState sets it to
        // null.
        Assert.True(meta == Module1.GetStaticMetaObject(null));
        Module1.ReleaseSharedState();
        Assert.True(Module1._MessageBoxMetaObject == null);
    }

    [Fact]
    public void SharedStorageIsFreedOnTheLastRelease()
    {
        QString list = List("Meshes"), element, copy;
        // element shares the list's first item, so that item's count becomes 2.
        Module1.CopyQString(null, &element, list._Ptr);
        Module1.CopyStorage(null, &copy, &list);
        Assert.True(Module1.HasOtherReferences((QtPrivate.pc*)&list));
        Assert.True(Module1.NeedsDetach((Block24i*)&list));
        // Destroying copy lowers the list's count from 2 to 1.
        Module1.DestroyStorageValue((Block24d*)&copy);
        Assert.Equal(1, Ref(list._D));
        Assert.False(Module1.IsShared((Block24i*)&list));
        Assert.Equal(2, Ref(element._D));
        // Destroying the list releases its item, so element's count falls from 2 to 1.
        Module1.DestroyEkStorage((ek*)&list);
        Assert.Equal(1, Ref(element._D));

        Block24e la = new Block24e { _Value = element };
        std.lf lf;
        Module1.InitLfFromLa(&lf, &la);
        // After InitLfFromLa shares the element, self-assignment leaves the count at 2.
        Module1.AssignLa(&la, &la);
        Assert.Equal(2, Ref(element._D));
        Module1.DestroyLf(&lf);
        Assert.False(Module1.NeedsDetachFk((Block24j*)&la));

        // The zeroed count block starts at 2, so the first release leaves 1 and the second reaches
        // zero.
        fw pointer = new fw { _CountBlock = (long)TestHelpers.New<QtSharedPointer.ExternalRefCountData>() };
        *(int*)pointer._CountBlock = 2;
        Module1.ReleaseSharedCount(&pointer);
        Assert.Equal(1, Ref(pointer._CountBlock));
        Module1.ReleaseSharedCount(&pointer);

        Block4a atomic;
        Module1.StoreAtomicInt(&atomic, 7);
        Assert.Equal(7, Module1.LoadAtomicInt(&atomic));
    }
}
