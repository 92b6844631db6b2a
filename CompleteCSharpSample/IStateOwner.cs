namespace CompleteCSharpSample
{
    /// <summary>
    /// A state that owns the states of its sub resources.
    /// </summary>
    public interface IStateOwner
    {
        void Add(object state);
        void Remove(object state);
        bool Contains(object state);
    }
}
