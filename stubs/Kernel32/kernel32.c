/* Stand-in for kernel32's console control handler (SetConsoleCtrlHandler), which 008's WinConsole
   calls and which can't be had here. Own code: built as libkernel32.so beside the program, where
   Mono finds it for "kernel32". SIGINT is Ctrl-C (CTRL_C_EVENT), SIGTERM the close event
   (CTRL_CLOSE_EVENT). The signal handler only passes the signal on; a thread of this library calls
   the handlers, the last added first, until one returns TRUE; when none does, the signal's own
   action ends the process, as Windows' default handler does. */
#include <errno.h>
#include <pthread.h>
#include <signal.h>
#include <string.h>
#include <unistd.h>

typedef int (*HandlerRoutine)(unsigned int ctrlType);

static HandlerRoutine handlers[16];
static int count;
static int signals[2];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t once = PTHREAD_ONCE_INIT;

static void on_signal(int sig)
{
    int saved = errno;
    unsigned char s = (unsigned char) sig;
    (void) !write(signals[1], &s, 1);
    errno = saved;
}

static void *dispatch(void *unused)
{
    unsigned char sig;
    while (read(signals[0], &sig, 1) == 1) {
        HandlerRoutine called[16];
        int n, handled = 0;
        pthread_mutex_lock(&lock);
        n = count;
        memcpy(called, handlers, sizeof handlers);
        pthread_mutex_unlock(&lock);
        while (n > 0 && !handled)
            handled = called[--n](sig == SIGINT ? 0 : 2);
        if (!handled) {
            signal(sig, SIG_DFL);
            raise(sig);
        }
    }
    (void) unused;
    return NULL;
}

static void start(void)
{
    pthread_t thread;
    struct sigaction sa;
    memset(&sa, 0, sizeof sa);
    sa.sa_handler = on_signal;
    sa.sa_flags = SA_RESTART;
    if (pipe(signals) == 0 && pthread_create(&thread, NULL, dispatch, NULL) == 0) {
        pthread_detach(thread);
        sigaction(SIGINT, &sa, NULL);
        sigaction(SIGTERM, &sa, NULL);
    }
}

int SetConsoleCtrlHandler(HandlerRoutine handler, int add)
{
    int i, done = 0;
    pthread_once(&once, start);
    pthread_mutex_lock(&lock);
    if (add && count < 16) {
        handlers[count++] = handler;
        done = 1;
    }
    for (i = count - 1; !add && i >= 0 && !done; i--) {
        if (handlers[i] == handler) {
            memmove(handlers + i, handlers + i + 1, (count - i - 1) * sizeof *handlers);
            count--;
            done = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return done;
}
