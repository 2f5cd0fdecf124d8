/*
 * Checks that OnlineFileLinks keeps at most one link per local path, compared case-insensitively,
 * through Add, the indexer and XML deserialization, and that a link survives a round trip through
 * XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using VALNEVIK.Huxley.Core.Core;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class OnlineFileLinkTests {
        [Fact]
        public void OneLinkPerPathInAnyCase() {
            var links = new OnlineFileLinks { new OnlineFileLink(Guid.NewGuid(), @"C:\Files\Clearwater.myox") };
            var duplicate = new OnlineFileLink(Guid.NewGuid(), @"c:\files\CLEARWATER.myox");

            // The exception carries the refused link, and the collection is left with its single
            // original item.
            var error = Assert.Throws<DuplicateOnlineFileLinkException>(() => links.Add(duplicate));
            Assert.Same(duplicate, error.OnlineFileLink);
            Assert.Single(links);
        }

        [Fact]
        public void SetItemAllowsTheSamePathOnlyAtItsOwnIndex() {
            var first = new OnlineFileLink(Guid.NewGuid(), "a.myox");
            var links = new OnlineFileLinks { first, new OnlineFileLink(Guid.NewGuid(), "b.myox") };

            // Replacing index 0 with the same path in other case is allowed, since the only match
            // is the item being replaced.
            links[0] = new OnlineFileLink(Guid.NewGuid(), "A.MYOX");
            Assert.Throws<DuplicateOnlineFileLinkException>(() => links[1] = new OnlineFileLink(Guid.NewGuid(), "a.myox"));
            Assert.Equal("b.myox", links[1].LocalFilePath);
        }

        [Fact]
        public void XmlSerializerRoundTripsAndRefusesADuplicatePath() {
            var serializer = new XmlSerializer(typeof(OnlineFileLinks));
            var link = new OnlineFileLink(Guid.NewGuid(), Guid.NewGuid(), "a.myox") { CheckoutRevision = 7 };
            var writer = new StringWriter();
            serializer.Serialize(writer, new OnlineFileLinks { link });
            var xml = writer.ToString();

            var read = (OnlineFileLinks)serializer.Deserialize(new StringReader(xml));
            Assert.Equal(link, read[0]);
            Assert.Equal(7, read[0].CheckoutRevision);

            // Copies the one serialized link element and appends it again with the path in other
            // case, to build XML holding a duplicate.
            var element = xml.Substring(xml.IndexOf("<OnlineFileLink>"), xml.IndexOf("</OnlineFileLink>") + "</OnlineFileLink>".Length - xml.IndexOf("<OnlineFileLink>"));
            var twice = xml.Replace(element, element + element.Replace("a.myox", "A.myox"));
            // XmlSerializer wraps the duplicate exception in an InvalidOperationException, so the
            // inner exception is checked.
            var error = Assert.Throws<InvalidOperationException>(() => serializer.Deserialize(new StringReader(twice)));
            Assert.IsType<DuplicateOnlineFileLinkException>(error.InnerException);
        }
    }
}
