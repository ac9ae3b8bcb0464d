using Xunit;

// Mono's configuration reader trips when two serializers start at once, so the tests run one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
