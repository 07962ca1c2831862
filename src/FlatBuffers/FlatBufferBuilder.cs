namespace FlatBuffers
{
    /// <summary>
    /// A strongly typed offset as returned by builder.CreateXXX() calls.
    /// </summary>
    /// <typeparam name="T">T should be a struct with a constructor that takes
    /// an int or top-level table/struct type to avoid unintended mixups.
    /// </typeparam>
    public struct Offset<T> where T : struct
    {
        /// <summary>
        /// Wraps a plain int so a table offset cannot be passed where a string or vector offset is
        /// expected.
        /// </summary>
        public int Value;
        public Offset(int value) { Value = value; }
    };

    /// <summary>
    /// A strongly typed offset as returned by builder.CreateString(), 
    /// to avoid unintended type mixups.
    /// </summary>
    public struct StringOffset
    {
        /// <summary>
        /// Kept apart from Offset&lt;T&gt; so a string offset is a type of its own.
        /// </summary>
        public int Value;
        public StringOffset(int value) { Value = value; }
    };

    /// <summary>
    /// A strongly typed offset as returned by builder.EndVector().
    /// Can not use a type parameter since the offset is passed to the
    /// Add functions before EndVector is called.
    /// </summary>
    public struct VectorOffset
    {
        /// <summary>
        /// Has no type parameter, so nothing stops mixing offsets of different element types.
        /// </summary>
        public int Value;
        public VectorOffset(int value) { Value = value; }
    };

}
