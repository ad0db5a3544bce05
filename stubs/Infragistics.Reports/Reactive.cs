// Stand-in for the outside report library's read-only observable collections (System.Collections.Generic.Reactive),
// which no package registry serves: only what 004_InfragisticsReports uses, as a live cast view of a list.
namespace System.Collections.Generic.Reactive
{
    public interface IReadOnlyObservableCollection<out T> : IReadOnlyList<T>
    {
    }

    public class CastReadOnlyObservableCollection<TSource, TTarget> : IReadOnlyObservableCollection<TTarget>
    {
        private readonly IReadOnlyList<TSource> _source;

        public CastReadOnlyObservableCollection(IReadOnlyList<TSource> source)
        {
            _source = source;
        }

        public int Count
        {
            get { return _source.Count; }
        }

        public TTarget this[int index]
        {
            get { return (TTarget)(object)_source[index]; }
        }

        public IEnumerator<TTarget> GetEnumerator()
        {
            foreach (TSource item in _source)
                yield return (TTarget)(object)item;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
