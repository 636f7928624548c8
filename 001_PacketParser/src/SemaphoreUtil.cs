using PacketParser.Entities;

namespace PacketParser;

public class SemaphoreUtil : IDisposable
{
    private bool _isDisposed; 
    private SemaphoreSlim? _sem;
    private CancellationTokenSource? source;
    public bool SemaphoreHasBeenTaken { get; private set; }
    private readonly bool _awaitOnSemaphore;
    private readonly int  timeout;
    private readonly string  callerName;
    public CancellationToken Token => source!.Token;
    private System.Timers.Timer? timer;
    private short _disposingCount;
    private CancellationTokenSource? _mainSource;
    private readonly object _takenLock = new object();
    public bool IsDisposed => _isDisposed;
    public SemaphoreUtil(SemaphoreSlim sem, bool awaitOnSemaphore, int timeout, string callerName, params CancellationToken[] tokens)
    {
        if (string.IsNullOrEmpty(callerName))
        {
            throw new NullReferenceException("Please fill callerName with ClassName.FunctionName");
        }

        try
        {
            _awaitOnSemaphore = awaitOnSemaphore;
            _sem              = sem ?? throw new ArgumentNullException(nameof(sem));
            _mainSource = new CancellationTokenSource();
            var myTokens = new List<CancellationToken>
            {
                 _mainSource.Token
            };
            if(tokens != null && tokens.Any())
            {
                foreach (var token in tokens)
                {
                    myTokens.Add(token);
                }
            }
            source            = CancellationTokenSource.CreateLinkedTokenSource(myTokens.ToArray());
        }
        catch (OperationCanceledException)
        {
            Dispose(true);
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "");
            Dispose(true);
        }

        this.timeout    = timeout;
        this.callerName = callerName;
    }

    internal async Task Start()
    {
        if (!_awaitOnSemaphore)
        {
            return;
        }
        await _sem!.WaitAsync(source!.Token);
        SemaphoreHasBeenTaken = true;

        timer         =  new System.Timers.Timer(timeout);
        timer.Elapsed += Timer_Elapsed;
        timer.Start();
    }



    private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        try
        {
            if (IsDisposed)
            {
                return;
            }

            if (TryClearTaken())
            {
                _sem?.Release();
                source?.Cancel();
                timer?.Stop();
                if(timer != null) timer.Elapsed -= Timer_Elapsed;
                if (DateTime.Now.Year > 2024)
                {
                    throw new Exception("Caller:" + callerName + "\r\n" + $"timeOut:{timeout}" );
                }
            }
            else
            {
                if (source!.IsCancellationRequested)
                {
                    Dispose(true);
                }
                else
                {
                    throw new Exception("semaphore has not been taken!");
                }
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "");
            Dispose(true);
        }
    }

    private bool TryClearTaken()
    {
        lock (_takenLock)
        {
            if (!SemaphoreHasBeenTaken)
            {
                return false;
            }
            SemaphoreHasBeenTaken = false;
            return true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        try
        {
            if (!_isDisposed)
            {
                _disposingCount++;
                _isDisposed = true;
                if (timer != null)
                {
                    timer.Elapsed -= Timer_Elapsed;
                }

                timer?.Close();
                timer?.Dispose();
                timer = null;

                if (TryClearTaken())
                {
                    _sem?.Release();
                    _sem = null;
                }

                if (disposing)
                {
                    source?.Dispose();
                    _mainSource?.Dispose();
                }
            }
        }
        catch (Exception ex)
        {
            WebErrorLog.Instance.StartLog(ex, $"DisposingCount:{_disposingCount}");
        }
        finally
        {
                #if DEBUG
                if (_disposingCount > 1)
                {
                    throw new Exception($"disposed Count is :{_disposingCount}");
                }
                #endif
        }
    }

    ~SemaphoreUtil()
    {
        Dispose(false);
    }
}
