/*
 * Builds native lists, trees and shared map blocks by hand, then checks that the module's reset,
 * position lookup, slot-object, copy-on-write and destroy helpers link, find, copy and free them.
 */
using Xunit;

public unsafe class ContainerTests
{
    /// <summary>
    /// Each node is 88 zeroed bytes whose first links point at the head, which stands for the end
    /// of a list or a missing parent or child.
    /// </summary>
    static long* Node(long* head, int links)
    {
        long* node = (long*)System.Runtime.InteropServices.NativeMemory.AllocZeroed(88);
        for (int i = 0; i < links; i++) node[i] = (long)head;
        return node;
    }

    [Fact]
    public void ListsAndTreesAreBuiltAndDestroyed()
    {
        std.ot list;
        Module1.ResetOtPointer(&list);
        long* head = (long*)list._Head;
        Assert.True(head[0] == (long)head && head[1] == (long)head);
        // Links a two-node ring: next pointers run head, first, second and back to head, and prev
        // pointers run the opposite way.
        long* first = Node(head, 2), second = Node(head, 2);
        head[0] = (long)first;
        first[0] = head[1] = (long)second;
        second[1] = (long)first;
        list._Size = 2;
        std.od where = default;
        // A zero position must resolve to the head, and a set one to its own node.
        Assert.True(Module1.GetListNodeForOt(&list, &where) == head);
        *(long**)&where = second;
        Assert.True(Module1.GetListNodeForOt(&list, &where) == second);
        Module1.ClearPlainList((std.ps*)&list);
        Assert.Equal(0, list._Head + list._Size);

        std.ol tree;
        Module1.ResetOlPointer(&tree);
        head = (long*)tree._Head;
        // Head slots 0 to 2 hold leftmost, root and rightmost, so root is both root and rightmost,
        // and leaf is its left child and the leftmost.
        long* root = Node(head, 3), leaf = Node(head, 3);
        head[1] = head[2] = leaf[1] = (long)root;
        head[0] = root[0] = (long)leaf;
        Module1.DestroyVr((std.vr*)&tree);
        Assert.Equal(0, tree._Head);

        std.nq nq;
        Module1.ResetNodePointer(&nq);
        Assert.Equal(nq._Head, ((long*)nq._Head)[1]);
        Module1.DestroyNhHandle((std.nh*)&nq);
        std.oq oq;
        Module1.ResetOqPointer(&oq);
        std.oc position = default;
        Assert.True(Module1.GetNodeForOq(&oq, &position) == (std.pj*)oq._Head);
        Module1.DestroyOiHandle((std.oi*)&oq);
    }

    [Fact]
    public void SlotObjectsHoldTheirFunctor()
    {
        d.lb lb = new d.lb { _Func = 0x1234 };
        var slot = Module1.CreateFunctorSlotObject(Module1.IdentityPointer(&lb));
        // A new slot object starts with one reference, no impl and the functor copied in.
        Assert.Equal((1, 0L, 0x1234L), (slot->_Ref, slot->_Impl, slot->_Func));
        d.jt jt = new d.jt { _Func = 7 };
        Assert.Equal(7, Module1.CreateJtSlotObject(Module1.ReturnSameJt(&jt))->_Func);
        d.km km = new d.km { _Func = 9 };
        Assert.Equal(9, Module1.CreateFunctorSlot(Module1.ReturnSameKm(&km))->_Func);
    }

    [Fact]
    public void MapHandlesAreCreatedSharedDetachedAndReleased()
    {
        nf a = default;
        Module1.EnsureNfHandle(&a);
        long block = a._D;
        Assert.Equal(1, *(int*)block);
        Module1.EnsureNfHandle(&a);
        Assert.Equal(block, a._D);

        // The block's second word holds the tree head; one node serves as root, leftmost and
        // rightmost, with 99 as a payload word to trace through the copy.
        long* head = (long*)((long*)block)[1], node = Node(head, 3);
        head[0] = head[1] = head[2] = (long)node;
        node[7] = 99;
        // Copying the struct shares the block, and the count is raised by hand to match the second
        // owner.
        nf b = a;
        *(int*)block += 1;
        Assert.True(Module1.HasOtherReferencesNs((QtPrivate.ns*)&b));
        // Ensuring a shared handle must detach it: b gets a new block whose tree copy keeps the
        // payload and points at the new head, while a's block drops back to one reference.
        Module1.EnsureNfHandle(&b);
        Assert.NotEqual(block, b._D);
        long* copyHead = (long*)((long*)b._D)[1], copy = (long*)copyHead[1];
        Assert.True(copy != node && copy[7] == 99 && copy[1] == (long)copyHead && copyHead[0] == (long)copy);
        Assert.Equal(1, *(int*)block);
        Assert.False(Module1.HasOtherReferencesNs((QtPrivate.ns*)&b));
        Module1.DestroyNfHandle(&a);
        Module1.DestroyNfHandle(&b);
        Assert.Equal(0, a._D + b._D);

        ng g = default;
        Module1.EnsureNgHandle(&g);
        Module1.DestroyNgHandle(&g);
        vt v = default;
        Module1.EnsureVtHandle(&v);
        vt.iterator it = new vt.iterator { _Node = v._D };
        Assert.Equal(v._D + 56, (long)Module1.GetIteratorData(&it));
        Module1.DestroyVt(&v);
        nr r = default;
        Module1.EnsureNrHandle(&r);
        Module1.DestroyNrHandle(&r);
        Assert.Equal(0, g._D + v._D + r._D);
    }
}
