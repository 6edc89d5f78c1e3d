/*
 * Checks that DNJBoxCollection finds boxes by position and by ID regardless of case, and what it
 * throws for unknown IDs and other index types. xUnit builds a new instance, and so a new two-box
 * collection, for each test.
 */
using System;
using Org.Evribex.DNJ.UI.WebControls;
using Xunit;

namespace Org.Evribex.DNJ.Tests
{
    public class DNJBoxCollectionTests
    {
        private readonly DNJBoxCollection boxes = new DNJBoxCollection();
        private readonly DNJBox b1 = new DNJBox { ID = "b1" };
        private readonly DNJBox b2 = new DNJBox { ID = "b2" };

        public DNJBoxCollectionTests()
        {
            boxes.Add(b1);
            boxes.Add(b2);
        }

        [Fact]
        public void FindsBoxesByPositionAndByIdInAnyCase()
        {
            Assert.Same(b2, boxes[1]);
            Assert.Same(b2, boxes["B2"]);
            Assert.Equal(1, boxes.IndexOf(b2));
            Assert.True(boxes.Contains("B1"));
            // Removing b1 by ID shifts b2 down to position 0.
            boxes.Remove("b1");
            Assert.False(boxes.Contains("b1"));
            Assert.Same(b2, boxes[0]);
        }

        [Fact]
        public void UnknownIdAndOtherIndexTypesThrow()
        {
            // Only the exception type names are compared.
            Assert.Equal("OutOfRangeException", Assert.ThrowsAny<Exception>(() => boxes["none"]).GetType().Name);
            Assert.Equal("InvalidIndexValueException", Assert.ThrowsAny<Exception>(() => boxes[1.5]).GetType().Name);
            Assert.ThrowsAny<ArgumentException>(() => boxes.Remove("none"));
        }
    }
}
