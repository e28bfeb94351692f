/*
 * Builds a root whose Next and Other both reach one node that points back to the root, copies it
 * with ReflectedType.CopyObject, and checks the copy keeps that shape.
 */
using Galdevia.SBCC.Core;
using Xunit;

/// <summary>006's ReflectedType.CopyObject: a deep copy keeps shared and cyclic references inside the copy.</summary>
public class ReflectedTypeTests
{
    public class Node
    {
        public string Name;
        public Node Next;
        public Node Other;
    }

    [Fact]
    public void SharedAndCyclicFieldsPointIntoTheCopy()
    {
        Node shared = new Node { Name = "shared" };
        Node source = new Node { Name = "root", Next = shared, Other = shared };
        shared.Next = source;

        Node copy = new Node();
        ReflectedType.CopyObject(source, copy);

        Assert.Equal("shared", copy.Next.Name);
        Assert.NotSame(shared, copy.Next);
        Assert.Same(copy.Next, copy.Other);
        // The cycle must close on the copy itself, not on the source root.
        Assert.Same(copy, copy.Next.Next);
    }
}
