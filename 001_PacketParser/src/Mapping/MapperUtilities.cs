/*
 * Maps a sequence through an item mapper with a bounded number of mapping tasks started ahead of
 * completion, keeping results in source order. Results are appended to the given list or a new
 * one; errors are logged, and runs longer than 30 seconds are reported.
 */
namespace PacketParser.Mapping
{
    using PacketParser.Entities;

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;

    public static class MapperUtilities
    {
        public static async Task<List<TDestination>> MapListAsync<TSource, TDestination>(this IEnumerable<TSource> source, string contextGuid, IItemAsyncMapper<TSource, TDestination> mapper,
            List<TDestination> destination = null, string tranName = "",
            short maxParalelAsyncTasks = 20
        )
            where TSource : class
            where TDestination : class
        {
            using (var monitor = new JaegerMonitor())
            {
                var sw = Stopwatch.StartNew();
                try
                {
                    var taskList = new List<Task<TDestination>>();
                    var orderedTasks = new List<Task<TDestination>>();
                    if (source == null)
                    {
                        return destination;
                    }

                    if (destination == null)
                    {
                        destination = new List<TDestination>();
                    }

                    // Any transaction name forces a limit of one, so each mapping finishes before
                    // the next starts.
                    if (!string.IsNullOrEmpty(tranName))
                    {
                        maxParalelAsyncTasks = 1;
                    }

                    foreach (var item in source)
                    {
                        // A null item keeps its slot as default, so the output stays aligned with
                        // the source.
                        if (item == null)
                        {
                            orderedTasks.Add(Task.FromResult(default(TDestination)));
                            continue;
                        }

                        var task = mapper.MapAsync(contextGuid, item, default(TDestination), tranName);
                        taskList.Add(task);
                        orderedTasks.Add(task);
                        // limit the number of threads
                        if (taskList.Count >= maxParalelAsyncTasks)
                        {
                            // taskList is the in-flight window: once it holds maxParalelAsyncTasks
                            // tasks, the loop waits for any one to finish and drops it. With the
                            // default of 20, the 21st mapping starts only after one of the first
                            // 20 completes; a limit of zero or less acts like one.
                            var firstTask = await Task.WhenAny(taskList);
                            taskList.Remove(firstTask);
                        }
                    }

                    // WhenAll keeps the order of orderedTasks; if any mapping faults it throws,
                    // the catch logs it and nothing is appended.
                    destination.AddRange(await Task.WhenAll(orderedTasks));
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                finally
                {
                    // Enumerates source again to count it, giving -1 when source is null.
                    var span = $"Count({source?.Count() ?? -1})/map from {typeof(TSource).Name} to {typeof(TDestination).Name}";
                    if (sw.ElapsedMilliseconds > 30000)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog($"MapList time {sw.ElapsedMilliseconds}(ms) {span}");
                    }
                }

                return destination;
            }
        }
    }
}
