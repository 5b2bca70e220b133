/*
 * Simulates an asynchronous load by waiting a set delay and then reporting the whole in-memory
 * list as one finished progress update.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Collections;

namespace Dranetia.Phoenix.Common.Paging
{
  public class MockAsyncCollection<T> : AsyncCollectionBase<T>
  {
    private IList<T> _mockData;
    private int _mockDelayMs;

    public MockAsyncCollection(IList<T> mockData, int mockDelayMs = 1)
    {
      _mockData = mockData;
      _mockDelayMs = mockDelayMs;
    }

    protected override async Task LoadTask(IProgress<AsyncLoadProgressInfo<T>> progress, CancellationToken cancellationToken)
    {
      // A cancelled token ends the delay early with an exception.
      await Task.Delay(_mockDelayMs, cancellationToken);
      cancellationToken.ThrowIfCancellationRequested();
        // EstimatedCount equals the real count because all data arrives in this single report.
        AsyncLoadProgressInfo<T> info = new AsyncLoadProgressInfo<T>(_mockData) {EstimatedCount = _mockData.Count, IsLoadComplete = true};
        progress.Report(info);
    }
  }
}
