/*
 * Checks the binary serializer end to end by writing objects to bytes, reading them back and
 * comparing the result. The tests cover object identity and cycles, private base-class members,
 * which members are picked by attribute, type-name overrides, the stream extension methods and the
 * errors raised for bad input. RoundTrip pairs SerializeToBytes with Deserialize. Rename edits a
 * type name inside serialized bytes so that data written for one class is read as another.
 * TestHost is a stub service host, so a view tree can be built and serialized without a real
 * platform.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WELRANIA.GF;
using WELRANIA.GF.Common;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.InternalServices;
using WELRANIA.Utils;
using WELRANIA.Utils.Serialization;
using Xunit;

namespace WELRANIA.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// The serializable member here is a private field of a base class, and the round trip of a
        /// derived Node must still restore it.
        /// </summary>
        [WELRANIASerializable]
        public class NodeBase
        {
            [WELRANIADataMember]
            private int baseSecret;
            public int BaseSecret { get => baseSecret; set => baseSecret = value; }
        }

        [WELRANIASerializable]
        public class Node : NodeBase
        {
            [WELRANIADataMember]
            public string Name { get; set; }
            [WELRANIADataMember]
            public Node Next;
            [WELRANIADataMember]
            public List<Node> Children = new List<Node>();
            /// <summary>
            /// This field has no data-member attribute, so the round trip expects the default 0
            /// back instead of the 5 that was set.
            /// </summary>
            public int NotSerialized;
        }

        /// <summary>
        /// With this override, the test asserts that the C# class name does not appear in the
        /// bytes, and that swapping the override string makes the data load as ThingV2.
        /// </summary>
        [WELRANIASerializable(ClassNameOverride = "Probe.Thing.V1")]
        public class ThingV1
        {
            [WELRANIADataMember]
            public string Old;
            [WELRANIADataMember]
            public int Value;
        }

        [WELRANIASerializable(ClassNameOverride = "Probe.Thing.V2")]
        public class ThingV2
        {
            /// <summary>
            /// The test reads this member from data written for ThingV1, but re-serializing ThingV2
            /// brings it back as null, so it is read but not written.
            /// </summary>
            [WELRANIABackwardCompatibilityDataMember]
            public string Old;
            [WELRANIADataMember]
            public int Value;
        }

        public enum Mode : ushort { First, Second = 500 }

        /// <summary>
        /// Every member returns null, zero or does nothing, which is enough for the view tree test
        /// to build and serialize a root.
        /// </summary>
        private class TestHost : GFServiceHostBase
        {
            public override IGFPlatformService PlatformService => null;
            public override void SetAppTitle(string title) { }
            public override void UpdateFrameTime() { }
            public override GFSize GetNativeScreenSize() => new GFSize(0, 0);
        }

        private static object RoundTrip(object obj)
        {
            return WELRANIABinarySerializer.Deserialize(WELRANIABinarySerializer.SerializeToBytes(obj));
        }

        /// <summary>
        /// Latin1 maps each byte to exactly one char and back, so bytes outside the replaced name
        /// survive unchanged; every replacement used here has the same length, so the byte count
        /// does not change either.
        /// </summary>
        private static byte[] Rename(byte[] data, string from, string to)
        {
            string text = Encoding.Latin1.GetString(data);
            // Fails the test at once if the name is absent, rather than silently returning
            // unchanged data.
            Assert.Contains(from, text);
            return Encoding.Latin1.GetBytes(text.Replace(from, to));
        }

        [Fact]
        public void GraphWithSharedReferencesAndCycleRoundTrips()
        {
            // a and b refer to each other, and b appears twice in Children, so the copy must keep
            // identity and not just values.
            var a = new Node() { Name = "a", BaseSecret = 11, NotSerialized = 5 };
            var b = new Node() { Name = "b", Next = a };
            a.Next = b;
            a.Children.Add(b);
            a.Children.Add(b);
            // The trailing null checks that a null array element round-trips.
            var array = new Node[] { a, b, null };

            var copy = (Node[])RoundTrip(array);

            var a2 = copy[0];
            Assert.Equal(("a", 11, 0), (a2.Name, a2.BaseSecret, a2.NotSerialized));
            Assert.Same(copy[1], a2.Next);
            Assert.Same(a2, a2.Next.Next);
            // Both entries must be the same copied instance of b, not two separate copies.
            Assert.Equal(new[] { copy[1], copy[1] }, a2.Children);
            Assert.Null(copy[2]);
        }

        [Fact]
        public void PrimitivesStringsNullEnumsAndStructsRoundTrip()
        {
            // Covers each primitive kind, an enum with a ushort base and a non-default value, an
            // empty string, null elements, an array, a list, and three GF value types.
            var values = new List<object>()
            {
                true, (byte)1, (sbyte)-2, 'é', (short)-3, (ushort)4, -5, 6u, -7L, 8UL, 9.5f, 10.25, 11.5m,
                new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), TimeSpan.FromSeconds(90), Guid.NewGuid(),
                Mode.Second, "", "text ünïcode", null, new int[] { 1, 2 }, new List<string>() { "x", null },
                new GFPoint(1.5, -2), new GFColor(0x11223344), new GFRect(new GFPoint(3, 4), new GFSize(5, 6), 0.5),
            };

            Assert.Equal(values, RoundTrip(values));
            Assert.Equal("page", RoundTrip("page"));
            // A top-level null still produces a non-empty byte array, which Deserialize turns back
            // into null.
            byte[] nullBytes = WELRANIABinarySerializer.SerializeToBytes(null);
            Assert.NotEmpty(nullBytes);
            Assert.Null(WELRANIABinarySerializer.Deserialize(nullBytes));
        }

        [Fact]
        public void RenamedClassIsWrittenUnderItsNameAndBackwardCompatibilityMemberIsReadNotWritten()
        {
            byte[] v1 = WELRANIABinarySerializer.SerializeToBytes(new ThingV1() { Old = "legacy", Value = 3 });
            Assert.DoesNotContain(nameof(ThingV1), Encoding.Latin1.GetString(v1));

            var v2 = (ThingV2)WELRANIABinarySerializer.Deserialize(Rename(v1, "Probe.Thing.V1", "Probe.Thing.V2"));
            Assert.Equal(("legacy", 3), (v2.Old, v2.Value));

            var again = (ThingV2)RoundTrip(v2);
            Assert.Equal((null, 3), (again.Old, again.Value));
        }

        [Fact]
        public void WriterExtensionRoundTripsBetweenOtherFieldsInReadOnlyWindow()
        {
            // Three bytes before the writer's data and one after it lie outside the window; the
            // window starts at offset 3 with length end - 3.
            var ms = new MemoryStream();
            ms.Write(new byte[] { 0xAA, 0xBB, 0xCC }, 0, 3);
            var bw = new BinaryWriter(ms);
            bw.Write(42);
            bw.WriteWELRANIASerializable(new GFPoint(7, 8));
            bw.WriteWELRANIASerializable(null);
            bw.Write("after");
            long end = ms.Length;
            ms.Write(new byte[] { 0xDD }, 0, 1);

            // The window covers exactly the bytes the BinaryWriter produced, so reading must not
            // depend on the stream starting at zero.
            var window = new WELRANIAByteArrayStream(ms.ToArray(), 3, (int)end - 3);
            var br = new BinaryReader(window);
            Assert.Equal(42, br.ReadInt32());
            Assert.Equal(new GFPoint(7, 8), br.ReadWELRANIASerializable<GFPoint>());
            Assert.Null(br.ReadWELRANIASerializable<Node>());
            Assert.Equal("after", br.ReadString());
            // Position equal to Length shows the reads, including the null entry, consumed exactly
            // what the writes produced.
            Assert.Equal(window.Length, window.Position);
        }

        [Fact]
        public void ViewTreeKeepsItsStructure()
        {
            // The copy must rebuild MainObject, the order of subviews, their properties and each
            // child's Container link.
            var root = new GFRoot() { ServiceHost = new TestHost() };
            var main = new GFInteractiveView(root) { Tag = "main", Opacity = 0.5 };
            var child = new GFExtendedInteractiveView(root, true) { Tag = "child" };
            root.MainObject = main;
            main.AddView(child);
            main.AddView(new GFInteractiveView(root) { Tag = "second" });
            child.Rect = new GFRect(new GFPoint(1, 2), new GFSize(3, 4));

            var copy = (GFRoot)RoundTrip(root);

            var main2 = (GFInteractiveView)copy.MainObject;
            Assert.Equal(("main", main.Guid, true, 0.5), (main2.Tag, main2.Guid, main2.Visible, main2.Opacity));
            Assert.Equal(2, main2.SubViewList.Count);
            var child2 = (GFExtendedInteractiveView)main2.SubViewList[0];
            Assert.Equal(("child", true, child.Rect), (child2.Tag, child2.UseSinglePointer, child2.Rect));
            Assert.Equal("second", ((GFView)main2.SubViewList[1]).Tag);
            // Container back-references must point to the copied parent, not to the original main
            // view.
            Assert.Same(main2, child2.Container);
            Assert.Same(main2, main2.SubViewList[1].Container);
        }

        [Fact]
        public void UnknownTypeNameAndUnserializableTypeFailClearly()
        {
            // Renaming to a name no class carries makes reading fail with a message that includes
            // that name.
            byte[] data = Rename(WELRANIABinarySerializer.SerializeToBytes(new ThingV1()), "Probe.Thing.V1", "Probe.Thing.VX");
            var e = Assert.Throws<BinarySerializationException>(() => WELRANIABinarySerializer.Deserialize(data));
            Assert.Contains("Probe.Thing.VX", e.Message);

            // A plain object has no serializable attribute, so writing it throws the same
            // exception type.
            Assert.Throws<BinarySerializationException>(() => WELRANIABinarySerializer.SerializeToBytes(new object()));
        }
    }
}
