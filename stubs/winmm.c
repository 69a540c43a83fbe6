/*
 * Stand-in for Windows' MCI (mciSendString in winmm.dll), built into libwinmm.so so that the
 * player runs on Linux under Mono. It plays no sound and draws no video: it keeps the state of
 * each open alias (mode, position, length, speed, volume) and answers the command strings that
 * Form1 sends. The length is read from the file, through libavformat (mp3, wav, mp4) or libsmf
 * (mid). A "play ... notify" that reaches the length posts MM_MCINOTIFY to its window the way
 * Mono's Windows Forms takes a posted message: an X11 ClientMessage of type
 * _SWF_PostMessageAtom.
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <libavformat/avformat.h>
#include <smf.h>

#define MM_MCINOTIFY 953
#define MCI_NOTIFY_SUCCESS 1
/* MCI error numbers, from Windows' mmsystem.h */
#define MCIERR_UNRECOGNIZED_KEYWORD 259
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_BAD_INTEGER 270
#define MCIERR_MISSING_PARAMETER 273
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_OUTOFRANGE 282
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_INVALID_FILE 296

enum { STOPPED, PLAYING, PAUSED };
static const char *mode_names[] = { "stopped", "playing", "paused" };

struct device {
	char alias[128];
	long length;          /* ms */
	long start;           /* position when playing began, or the position while not playing */
	double started;       /* clock when playing began */
	int mode;
	long speed;           /* thousandths: 1000 is normal speed */
	long volume;          /* 0 to 1000 */
	unsigned long notify; /* window that waits for MM_MCINOTIFY, 0 for none */
};

#define DEVICES 16
static struct device devices[DEVICES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t watcher_once = PTHREAD_ONCE_INIT;

static double now(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return t.tv_sec + t.tv_nsec / 1e9;
}

static long position(struct device *d)
{
	if (d->mode != PLAYING)
		return d->start;
	long p = d->start + (long)((now() - d->started) * d->speed);
	return p < d->length ? p : d->length;
}

/* Freezes the position reached so far as the new starting point. */
static void rebase(struct device *d)
{
	d->start = position(d);
	d->started = now();
}

static struct device *find(const char *alias)
{
	for (int i = 0; i < DEVICES; i++)
		if (devices[i].alias[0] && strcasecmp(devices[i].alias, alias) == 0)
			return &devices[i];
	return NULL;
}

static void post_notify(Display *dpy, unsigned long window)
{
	XEvent ev;
	memset(&ev, 0, sizeof ev);
	ev.xclient.type = ClientMessage;
	ev.xclient.window = window;
	ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
	ev.xclient.format = 32;
	ev.xclient.data.l[0] = window;
	ev.xclient.data.l[1] = MM_MCINOTIFY;
	ev.xclient.data.l[2] = MCI_NOTIFY_SUCCESS;
	XSendEvent(dpy, window, False, NoEventMask, &ev);
	XFlush(dpy);
}

/* Stops each device that reached its length and tells the window that waits for it. */
static void *watch(void *unused)
{
	Display *dpy = NULL;
	for (;;) {
		usleep(10000);
		pthread_mutex_lock(&lock);
		for (int i = 0; i < DEVICES; i++) {
			struct device *d = &devices[i];
			if (!d->alias[0] || d->mode != PLAYING || position(d) < d->length)
				continue;
			d->start = d->length;
			d->mode = STOPPED;
			if (d->notify) {
				if (!dpy)
					dpy = XOpenDisplay(NULL);
				if (dpy)
					post_notify(dpy, d->notify);
				d->notify = 0;
			}
		}
		pthread_mutex_unlock(&lock);
	}
	return unused;
}

static void start_watcher(void)
{
	pthread_t t;
	pthread_create(&t, NULL, watch, NULL);
	pthread_detach(t);
}

/* Length in ms, or -1 when the file can't be read. */
static long read_length(const char *path, const char *type)
{
	if (strcasecmp(type, "sequencer") == 0) {
		smf_t *smf = smf_load(path);
		if (!smf)
			return -1;
		long ms = (long)(smf_get_length_seconds(smf) * 1000);
		smf_delete(smf);
		return ms;
	}
	AVFormatContext *ctx = NULL;
	av_log_set_level(AV_LOG_ERROR);
	if (avformat_open_input(&ctx, path, NULL, NULL) != 0)
		return -1;
	long ms = -1;
	if (avformat_find_stream_info(ctx, NULL) >= 0 && ctx->duration != AV_NOPTS_VALUE)
		ms = ctx->duration / 1000;
	avformat_close_input(&ctx);
	return ms;
}

/* Splits the command into words; a quoted part is one word. */
static int split(char *s, char **words, int max)
{
	int n = 0;
	while (*s && n < max) {
		while (*s == ' ' || *s == '\t')
			s++;
		if (!*s)
			break;
		char end = ' ';
		if (*s == '"')
			end = *s++;
		words[n++] = s;
		while (*s && *s != end && !(end == ' ' && *s == '\t'))
			s++;
		if (*s)
			*s++ = 0;
	}
	return n;
}

static int number(const char *s, long *value)
{
	char *end;
	*value = strtol(s, &end, 10);
	return *s && !*end;
}

static int open_device(char **w, int n)
{
	/* open "PATH" type TYPE alias NAME */
	if (n != 6 || strcasecmp(w[2], "type") || strcasecmp(w[4], "alias"))
		return MCIERR_MISSING_PARAMETER;
	if (strcasecmp(w[3], "mpegvideo") && strcasecmp(w[3], "waveaudio") && strcasecmp(w[3], "sequencer"))
		return MCIERR_INVALID_DEVICE_NAME;
	if (find(w[5]))
		return MCIERR_DUPLICATE_ALIAS;
	for (char *c = w[1]; *c; c++)
		if (*c == '\\')
			*c = '/';
	if (access(w[1], R_OK) != 0)
		return MCIERR_FILE_NOT_FOUND;
	long length = read_length(w[1], w[3]);
	if (length < 0)
		return MCIERR_INVALID_FILE;
	for (int i = 0; i < DEVICES; i++) {
		struct device *d = &devices[i];
		if (d->alias[0])
			continue;
		memset(d, 0, sizeof *d);
		snprintf(d->alias, sizeof d->alias, "%s", w[5]);
		d->length = length;
		d->speed = 1000;
		d->volume = 1000;
		return 0;
	}
	return MCIERR_OUTOFRANGE;
}

static int command(char **w, int n, char *buffer, int size, void *callback)
{
	if (n < 2)
		return MCIERR_UNRECOGNIZED_COMMAND;
	if (strcasecmp(w[0], "open") == 0)
		return open_device(w, n);
	struct device *d = find(w[1]);
	if (!d)
		return MCIERR_INVALID_DEVICE_NAME;
	long value;
	if (strcasecmp(w[0], "status") == 0 && n == 3) {
		if (strcasecmp(w[2], "mode") == 0)
			snprintf(buffer, size, "%s", mode_names[d->mode]);
		else if (strcasecmp(w[2], "position") == 0)
			snprintf(buffer, size, "%ld", position(d));
		else if (strcasecmp(w[2], "length") == 0)
			snprintf(buffer, size, "%ld", d->length);
		else if (strcasecmp(w[2], "speed") == 0)
			snprintf(buffer, size, "%ld", d->speed);
		else
			return MCIERR_UNRECOGNIZED_KEYWORD;
		return 0;
	}
	if (strcasecmp(w[0], "play") == 0) {
		rebase(d);
		d->mode = PLAYING;
		d->notify = n > 2 && strcasecmp(w[2], "notify") == 0 ? (unsigned long)callback : 0;
		return 0;
	}
	if (strcasecmp(w[0], "pause") == 0) {
		rebase(d);
		if (d->mode == PLAYING)
			d->mode = PAUSED;
		return 0;
	}
	if (strcasecmp(w[0], "resume") == 0) {
		rebase(d);
		if (d->mode == PAUSED)
			d->mode = PLAYING;
		return 0;
	}
	if (strcasecmp(w[0], "stop") == 0) {
		rebase(d);
		d->mode = STOPPED;
		d->notify = 0;
		return 0;
	}
	if (strcasecmp(w[0], "close") == 0) {
		d->alias[0] = 0;
		return 0;
	}
	if (strcasecmp(w[0], "seek") == 0 && n == 4 && strcasecmp(w[2], "to") == 0) {
		if (strcasecmp(w[3], "start") == 0)
			value = 0;
		else if (!number(w[3], &value))
			return MCIERR_BAD_INTEGER;
		if (value < 0 || value > d->length)
			return MCIERR_OUTOFRANGE;
		d->start = value;
		d->mode = STOPPED;
		d->notify = 0;
		return 0;
	}
	if (strcasecmp(w[0], "set") == 0 && n == 4 && strcasecmp(w[2], "speed") == 0) {
		if (!number(w[3], &value))
			return MCIERR_BAD_INTEGER;
		if (value < 0)
			return MCIERR_OUTOFRANGE;
		rebase(d);
		d->speed = value;
		return 0;
	}
	if (strcasecmp(w[0], "setaudio") == 0 && n == 5 && strcasecmp(w[2], "volume") == 0
	    && strcasecmp(w[3], "to") == 0) {
		if (!number(w[4], &value))
			return MCIERR_BAD_INTEGER;
		if (value < 0 || value > 1000)
			return MCIERR_OUTOFRANGE;
		d->volume = value;
		return 0;
	}
	if (strcasecmp(w[0], "window") == 0 && n == 4 && strcasecmp(w[2], "handle") == 0)
		return 0;
	return MCIERR_UNRECOGNIZED_COMMAND;
}

int mciSendString(const char *cmd, char *buffer, int size, void *callback)
{
	char copy[4096];
	char *words[8];
	char none[1];
	if (!buffer || size <= 0) {
		buffer = none;
		size = sizeof none;
	}
	buffer[0] = 0;
	snprintf(copy, sizeof copy, "%s", cmd ? cmd : "");
	int n = split(copy, words, 8);
	pthread_once(&watcher_once, start_watcher);
	pthread_mutex_lock(&lock);
	int result = command(words, n, buffer, size, callback);
	pthread_mutex_unlock(&lock);
	return result;
}
