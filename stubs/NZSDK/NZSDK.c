/*
 * Stand-in for NZSDK.dll, the native recorder library that src/NZSDK.cs wraps; the real one
 * can't be had here. It is a plain recorder that answers NZSDK.cs's commands from its own state,
 * kept per handle under a mutex: 16 channels, one NRS (ID 1), PTZ, talk, playback and export.
 * It uses no network and draws nothing: video frames carry placeholder bytes and no picture
 * appears in the page's window. Built off Windows by Directory.Build.targets with gcc, as a
 * shared library named NZSDK.dll beside the program.
 */
#include <math.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

#define CHANNELS 16
#define PRESETS 255
#define FRAME_TIME (1.0 / 30)

/* NZSDK.Commands */
#define CMD(x) (0x10000000u + (x))
enum {
	CONNECT = CMD(0x1), DISCONNECT = CMD(0x2),
	OPEN_VIDEO = CMD(0x10001), CLOSE_VIDEO = CMD(0x10002),
	OPEN_AUDIO = CMD(0x10011), CLOSE_AUDIO = CMD(0x10012),
	OPEN_EVENT = CMD(0x10021), CLOSE_EVENT = CMD(0x10022),
	GET_STREAM = CMD(0x12001), RELEASE_STREAM = CMD(0x12002),
	PTZ_LEFT = CMD(0x20001), PTZ_RIGHT, PTZ_UP, PTZ_DOWN,
	PTZ_LEFT_UP, PTZ_LEFT_DOWN, PTZ_RIGHT_UP, PTZ_RIGHT_DOWN,
	PTZ_TELE = CMD(0x20011), PTZ_WIDE = CMD(0x20012),
	PTZ_SET_PRESET = CMD(0x20023), PTZ_MOVE_PRESET = CMD(0x20024),
	PTZ_TOUR_START = CMD(0x20031), PTZ_TOUR_STOP = CMD(0x20032),
	PTZ_GET_SPEC = CMD(0x20034), PTZ_GET_POSITION = CMD(0x20035), PTZ_SET_POSITION = CMD(0x20036),
	START_TALK = CMD(0x30001), STOP_TALK = CMD(0x30002), SEND_WAVE = CMD(0x30003),
	VIEW_RESIZE = CMD(0x40001), VIEW_SHOW_SELECTION = CMD(0x40003), VIEW_SHOW_NAME = CMD(0x40006),
	PLAYBACK_OPEN = CMD(0x50001), PLAYBACK_CLOSE = CMD(0x50002),
	PLAYBACK_PLAY = CMD(0x50003), PLAYBACK_PAUSE = CMD(0x50004),
	EXPORT_VIDEO = CMD(0x60001), CANCEL_EXPORT = CMD(0x60002), EXPORT_IMAGE = CMD(0x60003),
	GET_DATAS = CMD(0x100001),
};

enum { H264 = 0, YUV420P = 3, PCM = 4 };                  /* NZSDK.CodecKinds */
enum { TYPE_VIDEO, TYPE_AUDIO, TYPE_EVENT };              /* NZSDK.StreamTypes */
enum { EVENT_ALARM = 1, EVENT_MOTION = 2 };               /* NZSDK.EventTypes */
enum { EXPORT_STARTED, EXPORT_FINISHED, EXPORT_UPDATED }; /* NZSDK.ExportMessages */
enum { SESSION_LIVE, SESSION_PLAYBACK };                  /* NZSDK.SessionTypes */
enum { DATA_CAMERA = 1, DATA_NRS, DATA_RECORD_SCHEDULE, DATA_USER, DATA_CLIENT, DATA_FACILITY };

/* NZSDK.Stream and its data, as NZSDK.cs lays them out on 64-bit */
typedef struct {
	int32_t type, channel, stream_number;
	uint16_t system_time[8];
	uint32_t file_time;
	uint16_t millisecond;
	union {
		struct { int32_t codec; uint64_t stream; int32_t length, key_frame; uint32_t width, height; int32_t recording; } video;
		struct { int32_t codec; uint64_t stream; int32_t length, bit_rate, sample_rate, channels, bits; } audio;
		struct { int32_t event, triggered, data_size; uint64_t extra; } event;
	} data;
} nz_stream;
_Static_assert(sizeof(nz_stream) == 80 && offsetof(nz_stream, data) == 40, "NZSDK.Stream layout");

typedef struct { int32_t pan_tilt, zoom; double min_pan, max_pan, min_tilt, max_tilt, min_zoom, max_zoom; } ptz_spec;
static const ptz_spec SPEC = { 1, 1, 0, 360, -90, 90, 1, 20 };

typedef void (*export_handler)(int message, intptr_t param1, intptr_t param2, intptr_t user);

typedef struct {
	int open, audio, audio_due;
	unsigned frames;
	double next_due;
} live_video;

typedef struct {
	double pos[3], dir[3], speed[3]; /* pan, tilt, zoom */
	double last, tour_start;
	int touring, preset_set[PRESETS + 1];
	double presets[PRESETS + 1][3];
} ptz_state;

typedef struct {
	int open, playing, yuv_due;
	double position, speed, last, next_due; /* position: seconds since 1970 */
} playback;

struct nz_state;
typedef struct {
	struct nz_state *state;
	int cancel;
	FILE *file;
	long left, byte_rate;
} wave_job;

typedef struct {
	struct nz_state *state;
	int cancel, image; /* cancel: 1 by CancelExportVideo, 2 by Disconnect (not reported) */
	char path[4096];
	long seconds;
	time_t from;
	int camera;
	export_handler handler;
	intptr_t user;
} export_job;

typedef struct nz_state {
	pthread_mutex_t lock;
	int refs, vms, connected, port;
	char address[256], login[256];
	live_video video[CHANNELS + 1][3];
	int events, event_on[CHANNELS + 1], motion_sent[CHANNELS + 1], alarm_sent[CHANNELS + 1];
	double event_start;
	ptz_state ptz[CHANNELS + 1];
	int talking;
	wave_job *wave;
	playback pb[CHANNELS + 1];
	export_job *export;
} nz_state;

static double now(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void sleep_seconds(double s)
{
	if (s > 0)
		usleep((useconds_t)(s * 1e6));
}

/* UTF-16 from Marshal.StringToHGlobalUni to a new UTF-8 string; NULL gives "". */
static char *utf8(intptr_t arg)
{
	const uint16_t *s = (const uint16_t *)arg;
	size_t n = 0, o = 0;
	while (s && s[n])
		n++;
	char *out = malloc(n * 3 + 1);
	for (size_t i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80)
			out[o++] = c;
		else if (c < 0x800)
			out[o++] = 0xC0 | c >> 6, out[o++] = 0x80 | (c & 0x3F);
		else if (c < 0x10000)
			out[o++] = 0xE0 | c >> 12, out[o++] = 0x80 | (c >> 6 & 0x3F), out[o++] = 0x80 | (c & 0x3F);
		else
			out[o++] = 0xF0 | c >> 18, out[o++] = 0x80 | (c >> 12 & 0x3F), out[o++] = 0x80 | (c >> 6 & 0x3F), out[o++] = 0x80 | (c & 0x3F);
	}
	out[o] = 0;
	return out;
}

/* Copies the text of <name>...</name> in xml into out, its entities such as &amp; read as the
   characters they stand for; 0 when the tag is missing. */
static int xml_tag(const char *xml, const char *name, char *out, size_t size)
{
	static const char *entities[] = { "&amp;", "&lt;", "&gt;", "&quot;", "&apos;" }, chars[] = "&<>\"'";
	char open[64], close[64];
	snprintf(open, sizeof open, "<%s>", name);
	snprintf(close, sizeof close, "</%s>", name);
	const char *b = strstr(xml, open), *e;
	if (!b || !(e = strstr(b += strlen(open), close)) || (size_t)(e - b) >= size)
		return 0;
	while (b < e) {
		int i = 0;
		while (i < 5 && strncmp(b, entities[i], strlen(entities[i])))
			i++;
		*out++ = i < 5 ? chars[i] : *b;
		b += i < 5 ? strlen(entities[i]) : 1;
	}
	*out = 0;
	return 1;
}

/* Seconds since 1970 of a local time whose year and month were read as written. */
static time_t local_seconds(struct tm *tm)
{
	tm->tm_year -= 1900;
	tm->tm_mon -= 1;
	tm->tm_isdst = -1;
	return mktime(tm);
}

static int parse_time(const char *text, time_t *t)
{
	struct tm tm = { 0 };
	int n = 0;
	if (sscanf(text, "%4d%2d%2d%2d%2d%2d%n", &tm.tm_year, &tm.tm_mon, &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec, &n) != 6 || text[n])
		return 0;
	*t = local_seconds(&tm);
	return 1;
}

/* Sets SystemTime (local), FileTime and Milisecond from seconds since 1970. */
static void stamp(nz_stream *s, double when)
{
	time_t t = (time_t)floor(when);
	struct tm tm;
	localtime_r(&t, &tm);
	uint16_t ms = (uint16_t)((when - floor(when)) * 1000);
	uint16_t st[8] = { tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_wday, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, ms };
	memcpy(s->system_time, st, sizeof st);
	s->file_time = (uint32_t)t;
	s->millisecond = ms;
}

static double wall_clock(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_REALTIME, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* The frame after one due at due, taken at t; far behind, the count starts again from t. */
static double next_frame(double due, double t)
{
	return (due < t - 1) ? t + FRAME_TIME : due + FRAME_TIME;
}

static void video_frame(nz_stream *s, int codec, int key, uint32_t width, uint32_t height)
{
	int length = codec == YUV420P ? (int)(width * height * 3 / 2) : key ? 4096 : 1024;
	uint8_t *bytes = calloc(1, length);
	if (codec == H264)
		bytes[3] = 1, bytes[4] = key ? 0x65 : 0x41; /* start code and NAL type */
	s->type = TYPE_VIDEO;
	s->data.video.codec = codec;
	s->data.video.stream = (uintptr_t)bytes;
	s->data.video.length = length;
	s->data.video.key_frame = key;
	s->data.video.width = width;
	s->data.video.height = height;
	s->data.video.recording = 1;
}

/* Called with the lock held; unlocks, and frees the state when this was its last user. */
static void release_locked(nz_state *st)
{
	int last = --st->refs == 0;
	pthread_mutex_unlock(&st->lock);
	if (last) {
		pthread_mutex_destroy(&st->lock);
		free(st);
	}
}

static int valid_channel(intptr_t ch) { return ch >= 1 && ch <= CHANNELS; }
static int valid_video(intptr_t ch, intptr_t sn) { return valid_channel(ch) && (sn == 1 || sn == 2); }
static int video_open(nz_state *st, intptr_t ch, intptr_t sn) { return valid_video(ch, sn) && st->video[ch][sn].open; }

/* ---- live ---- */

static int take_event(nz_state *st, nz_stream *s)
{
	if (!st->events)
		return 0;
	/* Motion turns on and off every 2 seconds, alarm every 4: both, alarm, motion, neither. */
	double t = now() - st->event_start;
	int motion = (int)(t / 2) % 2 == 0, alarm = (int)(t / 4) % 2 == 0;
	for (int ch = 1; ch <= CHANNELS; ch++) {
		if (!st->event_on[ch])
			continue;
		int kind = st->motion_sent[ch] != motion ? EVENT_MOTION : st->alarm_sent[ch] != alarm ? EVENT_ALARM : 0;
		if (!kind)
			continue;
		s->type = TYPE_EVENT;
		s->channel = ch;
		s->data.event.event = kind;
		s->data.event.triggered = (kind == EVENT_MOTION) ? (st->motion_sent[ch] = motion) : (st->alarm_sent[ch] = alarm);
		stamp(s, wall_clock());
		return 1;
	}
	return 0;
}

static int take_live(nz_state *st, nz_stream *s)
{
	if (take_event(st, s))
		return 1;
	double t = now();
	for (int ch = 1; ch <= CHANNELS; ch++)
		for (int sn = 1; sn <= 2; sn++) {
			live_video *v = &st->video[ch][sn];
			if (!v->open || (!v->audio_due && t < v->next_due))
				continue;
			s->channel = ch;
			s->stream_number = sn;
			stamp(s, wall_clock());
			if (v->audio_due) {
				v->audio_due = 0;
				int length = 8000 * 2 / 30;
				s->type = TYPE_AUDIO;
				s->data.audio.codec = PCM;
				s->data.audio.stream = (uintptr_t)calloc(1, length);
				s->data.audio.length = length;
				s->data.audio.bit_rate = 8000 * 16;
				s->data.audio.sample_rate = 8000;
				s->data.audio.channels = 1;
				s->data.audio.bits = 16;
				return 1;
			}
			v->next_due = next_frame(v->next_due, t);
			video_frame(s, H264, v->frames++ % 30 == 0, sn == 1 ? 1920 : 640, sn == 1 ? 1080 : 360);
			v->audio_due = v->audio;
			return 1;
		}
	return 0;
}

/* ---- playback ---- */

static void advance(playback *p)
{
	double t = now();
	if (p->playing)
		p->position += (t - p->last) * p->speed;
	p->last = t;
}

static int take_playback(nz_state *st, nz_stream *s)
{
	double t = now();
	for (int ch = 1; ch <= CHANNELS; ch++) {
		playback *p = &st->pb[ch];
		if (!p->open || !p->playing || (!p->yuv_due && t < p->next_due))
			continue;
		advance(p);
		s->channel = ch;
		stamp(s, p->position);
		if (p->yuv_due) {
			p->yuv_due = 0;
			video_frame(s, YUV420P, 0, 1920, 1080);
		} else {
			p->next_due = next_frame(p->next_due, t);
			video_frame(s, H264, 1, 1920, 1080);
			p->yuv_due = 1;
		}
		return 1;
	}
	return 0;
}

static int playback_play(playback *p, const char *command)
{
	int refresh, speed, n = 0;
	char method[16];
	struct tm tm = { 0 };
	if (sscanf(command, "refresh=%d&speed=%d&method=%15[a-z]&date=%d-%d-%d&time=%d-%d-%d%n", &refresh, &speed, method,
	           &tm.tm_year, &tm.tm_mon, &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec, &n) != 9 || command[n]
	    || speed < 0 || speed > 9 || (strcmp(method, "forward") && strcmp(method, "backward")))
		return 0;
	p->position = local_seconds(&tm);
	p->speed = (speed == 0 ? 0.5 : speed) * (strcmp(method, "forward") ? -1 : 1);
	p->playing = 1;
	p->last = now();
	if (refresh) {
		p->next_due = p->last;
		p->yuv_due = 0;
	}
	return 1;
}

/* ---- PTZ ---- */

static double clamp(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }

static void ptz_update(ptz_state *p)
{
	double t = now(), lo[3] = { SPEC.min_pan, SPEC.min_tilt, SPEC.min_zoom }, hi[3] = { SPEC.max_pan, SPEC.max_tilt, SPEC.max_zoom };
	int set = 0;
	for (int i = 1; i <= PRESETS; i++)
		set += p->preset_set[i];
	if (p->touring && set) {
		int k = (int)((t - p->tour_start) / 2) % set;
		for (int i = 1; i <= PRESETS; i++)
			if (p->preset_set[i] && k-- == 0)
				memcpy(p->pos, p->presets[i], sizeof p->pos);
	} else
		for (int i = 0; i < 3; i++)
			p->pos[i] = clamp(p->pos[i] + p->dir[i] * p->speed[i] * (t - p->last), lo[i], hi[i]);
	p->last = t;
}

static int ptz_command(nz_state *st, unsigned command, intptr_t ch, intptr_t a3, intptr_t a4)
{
	static const signed char moves[8][2] = { { -1, 0 }, { 1, 0 }, { 0, 1 }, { 0, -1 }, { -1, 1 }, { -1, -1 }, { 1, 1 }, { 1, -1 } };
	if (!valid_channel(ch))
		return 0;
	ptz_state *p = &st->ptz[ch];
	ptz_update(p);
	if (command >= PTZ_LEFT && command <= PTZ_RIGHT_DOWN) {
		/* a3 speed, a4 stop: pan and tilt move at speed x 10 degrees a second */
		for (int i = 0; i < 2; i++) {
			p->dir[i] = a4 ? 0 : moves[command - PTZ_LEFT][i];
			p->speed[i] = a3 * 10.0;
		}
		return 1;
	}
	if (command == PTZ_TELE || command == PTZ_WIDE) {
		p->dir[2] = a4 ? 0 : command == PTZ_TELE ? 1 : -1;
		p->speed[2] = a3;
		return 1;
	}
	if (command == PTZ_SET_PRESET || command == PTZ_MOVE_PRESET) {
		if (a3 < 1 || a3 > PRESETS || (command == PTZ_MOVE_PRESET && !p->preset_set[a3]))
			return 0;
		if (command == PTZ_SET_PRESET)
			memcpy(p->presets[a3], p->pos, sizeof p->pos);
		else
			memcpy(p->pos, p->presets[a3], sizeof p->pos);
		p->preset_set[a3] = 1;
		return 1;
	}
	if (command == PTZ_TOUR_START) {
		for (int i = 1; i <= PRESETS; i++)
			if (p->preset_set[i]) {
				p->touring = 1;
				p->tour_start = now();
				ptz_update(p);
				return 1;
			}
		return 0;
	}
	if (command == PTZ_TOUR_STOP) {
		p->touring = 0;
		return 1;
	}
	if (command == PTZ_GET_SPEC) {
		memcpy((void *)a3, &SPEC, sizeof SPEC);
		return 1;
	}
	if (command == PTZ_GET_POSITION) {
		memcpy((void *)a3, p->pos, sizeof p->pos);
		return 1;
	}
	if (command == PTZ_SET_POSITION) {
		const double *v = (const double *)a3;
		p->pos[0] = clamp(v[0], SPEC.min_pan, SPEC.max_pan);
		p->pos[1] = clamp(v[1], SPEC.min_tilt, SPEC.max_tilt);
		p->pos[2] = clamp(v[2], SPEC.min_zoom, SPEC.max_zoom);
		return 1;
	}
	return 0;
}

/* ---- wave ---- */

static uint32_t le32(const uint8_t *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }

/* Opens a RIFF WAVE file and finds its byte rate and data; NULL when it is not one. */
static wave_job *open_wave(const char *path)
{
	FILE *f = fopen(path, "rb");
	uint8_t head[12], chunk[8], fmt[16];
	long byte_rate = 0;
	if (!f)
		return NULL;
	if (fread(head, 1, 12, f) == 12 && !memcmp(head, "RIFF", 4) && !memcmp(head + 8, "WAVE", 4))
		while (fread(chunk, 1, 8, f) == 8) {
			uint32_t size = le32(chunk + 4);
			if (!memcmp(chunk, "data", 4) && byte_rate > 0) {
				wave_job *job = calloc(1, sizeof *job);
				job->file = f;
				job->left = size;
				job->byte_rate = byte_rate;
				return job;
			}
			if (!memcmp(chunk, "fmt ", 4) && size >= 16) {
				if (fread(fmt, 1, 16, f) != 16)
					break;
				byte_rate = le32(fmt + 8);
				size -= 16;
			}
			if (fseek(f, size + (size & 1), SEEK_CUR))
				break;
		}
	fclose(f);
	return NULL;
}

/* Sends the wave's data at its own byte rate, a tenth of a second at a time. */
static void *wave_thread(void *arg)
{
	wave_job *job = arg;
	nz_state *st = job->state;
	char *buffer = malloc(job->byte_rate / 10 + 1);
	for (;;) {
		pthread_mutex_lock(&st->lock);
		int cancel = job->cancel;
		pthread_mutex_unlock(&st->lock);
		long n = job->left < job->byte_rate / 10 + 1 ? job->left : job->byte_rate / 10 + 1;
		if (cancel || n <= 0 || (n = fread(buffer, 1, n, job->file)) <= 0)
			break;
		job->left -= n;
		sleep_seconds(n / (double)job->byte_rate);
	}
	free(buffer);
	fclose(job->file);
	pthread_mutex_lock(&st->lock);
	if (st->wave == job)
		st->wave = NULL;
	free(job);
	release_locked(st);
	return NULL;
}

/* ---- export ---- */

static int export_cancelled(export_job *job)
{
	pthread_mutex_lock(&job->state->lock);
	int cancel = job->cancel;
	pthread_mutex_unlock(&job->state->lock);
	return cancel;
}

static void *export_thread(void *arg)
{
	export_job *job = arg;
	nz_state *st = job->state;
	int result = 1;
	job->handler(EXPORT_STARTED, 0, 0, job->user);
	FILE *f = fopen(job->path, "wb");
	if (f && job->image)
		result = 0, job->handler(EXPORT_UPDATED, 100, 0, job->user);
	else if (f) {
		/* One record a second of the span, paced so the whole span takes about 3 seconds. */
		int percent = -1;
		result = 0;
		for (long i = 0; i < job->seconds && !result; i++) {
			time_t t = job->from + i;
			struct tm tm;
			char text[32];
			strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", localtime_r(&t, &tm));
			fprintf(f, "%s camera %d\n", text, job->camera);
			sleep_seconds(3.0 / job->seconds);
			if (export_cancelled(job))
				result = 2;
			else if ((i + 1) * 100 / job->seconds != percent)
				job->handler(EXPORT_UPDATED, percent = (i + 1) * 100 / job->seconds, 0, job->user);
		}
	}
	if (f && fclose(f))
		result = 1;
	if (result == 2)
		remove(job->path); /* a cancelled export leaves no file */
	if (export_cancelled(job) != 2)
		job->handler(EXPORT_FINISHED, 0, result, job->user);
	pthread_mutex_lock(&st->lock);
	if (st->export == job)
		st->export = NULL;
	free(job);
	release_locked(st);
	return NULL;
}

static int start_export(nz_state *st, int image, intptr_t options, intptr_t handler, intptr_t user)
{
	char *xml = utf8(options), path[2048], name[512], kind[8] = "0", format[16] = "", camera[16], from[32], to[32];
	export_job *job = calloc(1, sizeof *job);
	int ok = (image || !st->export) && handler && xml_tag(xml, "Path", path, sizeof path) && xml_tag(xml, "FileName", name, sizeof name)
	      && xml_tag(xml, "CameraID", camera, sizeof camera) && xml_tag(xml, "FromTime", from, sizeof from) && xml_tag(xml, "ToTime", to, sizeof to)
	      && (image ? xml_tag(xml, "ImageFormat", format, sizeof format) : xml_tag(xml, "ExportKind", kind, sizeof kind));
	time_t until;
	if (ok && parse_time(from, &job->from) && parse_time(to, &until)) {
		job->state = st;
		job->image = image;
		job->seconds = until - job->from;
		job->camera = atoi(camera);
		job->handler = (export_handler)handler;
		job->user = user;
		snprintf(job->path, sizeof job->path, "%s/%s.%s", path, name, image ? format : atoi(kind) == 1 ? "exe" : "avi");
		pthread_t thread;
		st->refs++;
		if (!image)
			st->export = job;
		pthread_create(&thread, NULL, export_thread, job);
		pthread_detach(thread);
	} else {
		ok = 0;
		free(job);
	}
	free(xml);
	return ok;
}

/* ---- VMS data ---- */

static int get_datas(nz_state *st, intptr_t type, char **buffer, int *length)
{
	size_t size;
	FILE *f = open_memstream(buffer, &size);
	switch (type) {
	case DATA_CAMERA:
		fprintf(f, "<Cameras>\n");
		for (int ch = 1; ch <= CHANNELS; ch++)
			fprintf(f, "\t<Camera><ID>%d</ID><Name>Camera %d</Name><NrsID>1</NrsID><VideoOpened>%d</VideoOpened></Camera>\n",
			        ch, ch, st->video[ch][1].open || st->video[ch][2].open);
		fprintf(f, "</Cameras>\n");
		break;
	case DATA_NRS: fprintf(f, "<Nrss>\n\t<Nrs><ID>1</ID><Address>%s</Address><Port>%d</Port></Nrs>\n</Nrss>\n", st->address, st->port); break;
	case DATA_USER: fprintf(f, "<Users>\n\t<User><LoginID>%s</LoginID></User>\n</Users>\n", st->login); break;
	case DATA_CLIENT:
		fprintf(f, "<Clients>\n\t<Client><Address>%s</Address><Port>%d</Port><LoginID>%s</LoginID></Client>\n</Clients>\n", st->address, st->port, st->login);
		break;
	case DATA_RECORD_SCHEDULE: fprintf(f, "<RecordSchedules />\n"); break;
	case DATA_FACILITY: fprintf(f, "<Facilities />\n"); break;
	default:
		fclose(f);
		free(*buffer);
		*buffer = NULL;
		return 0;
	}
	fclose(f);
	*length = (int)size;
	return 1;
}

/* ---- commands ---- */

static void disconnect(nz_state *st)
{
	memset(st->video, 0, sizeof st->video);
	memset(st->pb, 0, sizeof st->pb);
	st->events = 0;
	st->talking = 0;
	if (st->wave)
		st->wave->cancel = 1;
	if (st->export)
		st->export->cancel = 2;
	st->wave = NULL;
	st->export = NULL;
	st->connected = 0;
}

static int command(nz_state *st, unsigned command, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, intptr_t a5)
{
	if (command == CONNECT) {
		char *address = utf8(a1), *login = utf8(a3), *text = st->vms ? NULL : utf8(a2);
		long port = st->vms ? (long)a2 : (*text && strlen(text) < 6 && strspn(text, "0123456789") == strlen(text)) ? atol(text) : 0;
		int ok = *address && *login && port >= 1 && port <= 65535 && strlen(address) < sizeof st->address && strlen(login) < sizeof st->login;
		if (ok) {
			disconnect(st);
			strcpy(st->address, address);
			strcpy(st->login, login);
			st->port = (int)port;
			st->connected = 1;
		}
		free(address);
		free(login);
		free(text);
		return ok;
	}
	if (!st->connected)
		return 0;

	switch (command) {
	case DISCONNECT:
		disconnect(st);
		return 1;

	case OPEN_VIDEO:
		if (!valid_video(a1, a2))
			return 0;
		st->video[a1][a2] = (live_video){ .open = 1, .next_due = now() };
		return 1;
	case CLOSE_VIDEO:
		if (!video_open(st, a1, a2))
			return 0;
		st->video[a1][a2].open = st->video[a1][a2].audio = 0;
		return 1;
	case OPEN_AUDIO:
	case CLOSE_AUDIO:
		if (!video_open(st, a1, a2))
			return 0;
		st->video[a1][a2].audio = command == OPEN_AUDIO;
		return 1;
	case VIEW_RESIZE:
	case VIEW_SHOW_SELECTION:
	case VIEW_SHOW_NAME:
		return video_open(st, a1, a2);

	case OPEN_EVENT: {
		char *list = utf8(a1);
		int on[CHANNELS + 1] = { 0 }, any = 0;
		for (char *p = list, *end;; p = end + 1) {
			long ch = strtol(p, &end, 10);
			if (end == p)
				break;
			if (valid_channel(ch))
				on[ch] = any = 1;
			if (*end != ',')
				break;
		}
		free(list);
		if (!any)
			return 0;
		memcpy(st->event_on, on, sizeof on);
		memset(st->motion_sent, 0, sizeof st->motion_sent);
		memset(st->alarm_sent, 0, sizeof st->alarm_sent);
		st->events = 1;
		st->event_start = now();
		return 1;
	}
	case CLOSE_EVENT:
		st->events = 0;
		return 1;

	case GET_STREAM: {
		/* RHINO/NRS: (stream); NVR: (nrsId, session, stream), its one NRS being ID 1 */
		nz_stream *s = (nz_stream *)(st->vms ? a3 : a1);
		for (int tries = 0; tries < 2; tries++) {
			memset(s, 0, sizeof *s);
			if (st->vms ? (a1 == 1 && (a2 == SESSION_LIVE ? take_live(st, s) : a2 == SESSION_PLAYBACK && take_playback(st, s))) : take_live(st, s))
				return 1;
			if (tries == 0) {
				/* nothing due: wait a frame's time without the lock, then look once more */
				pthread_mutex_unlock(&st->lock);
				sleep_seconds(FRAME_TIME);
				pthread_mutex_lock(&st->lock);
				if (!st->connected)
					return 0;
			}
		}
		return 0;
	}
	case RELEASE_STREAM: {
		nz_stream *s = (nz_stream *)a1;
		if (s->type == TYPE_VIDEO || s->type == TYPE_AUDIO) {
			free((void *)(uintptr_t)s->data.video.stream);
			s->data.video.stream = 0;
		}
		return 1;
	}

	case START_TALK:
		if (!video_open(st, a1, a2) || st->talking || st->wave)
			return 0;
		return st->talking = 1;
	case STOP_TALK:
		if (!st->talking)
			return 0;
		st->talking = 0;
		return 1;
	case SEND_WAVE: {
		if (!a4) {
			if (!st->wave)
				return 0;
			st->wave->cancel = 1;
			st->wave = NULL;
			return 1;
		}
		if (!valid_channel(a1) || st->talking || st->wave)
			return 0;
		char *path = utf8(a3);
		wave_job *job = open_wave(path);
		free(path);
		if (!job)
			return 0;
		pthread_t thread;
		job->state = st;
		st->refs++;
		st->wave = job;
		pthread_create(&thread, NULL, wave_thread, job);
		pthread_detach(thread);
		return 1;
	}

	case PLAYBACK_OPEN:
		if (!valid_channel(a1))
			return 0;
		st->pb[a1] = (playback){ .open = 1, .position = wall_clock(), .last = now() };
		return 1;
	case PLAYBACK_CLOSE:
	case PLAYBACK_PAUSE:
	case PLAYBACK_PLAY: {
		if (!valid_channel(a1) || !st->pb[a1].open)
			return 0;
		playback *p = &st->pb[a1];
		advance(p);
		if (command == PLAYBACK_PLAY) {
			char *text = utf8(a3);
			int ok = playback_play(p, text);
			free(text);
			return ok;
		}
		p->playing = 0;
		p->open = command == PLAYBACK_PAUSE;
		return 1;
	}

	case EXPORT_VIDEO:
	case EXPORT_IMAGE:
		/* export is for RHINO/NRS (NZ_Command) only */
		return !st->vms && start_export(st, command == EXPORT_IMAGE, a1, a2, a3);
	case CANCEL_EXPORT:
		if (st->vms || !st->export)
			return 0;
		st->export->cancel = 1;
		st->export = NULL;
		return 1;

	case GET_DATAS:
		return st->vms && get_datas(st, a1, (char **)a2, (int *)a3);

	default:
		return (command >= PTZ_LEFT && command <= PTZ_SET_POSITION) ? ptz_command(st, command, a1, a3, a4) : 0;
	}
}

static nz_state *create(int vms)
{
	nz_state *st = calloc(1, sizeof *st);
	pthread_mutex_init(&st->lock, NULL);
	st->refs = 1;
	st->vms = vms;
	for (int ch = 1; ch <= CHANNELS; ch++)
		st->ptz[ch].pos[2] = SPEC.min_zoom, st->ptz[ch].last = now();
	return st;
}

static void delete(nz_state *st)
{
	if (!st)
		return;
	pthread_mutex_lock(&st->lock);
	disconnect(st);
	release_locked(st);
}

static int locked_command(nz_state *st, unsigned cmd, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, intptr_t a5)
{
	if (!st)
		return 0;
	pthread_mutex_lock(&st->lock);
	int ok = command(st, cmd, a1, a2, a3, a4, a5);
	pthread_mutex_unlock(&st->lock);
	return ok;
}

EXPORT void *NZ_CreateEx(int session, int model) { return create(0); }
EXPORT void NZ_Delete(void *handle) { delete(handle); }
EXPORT int NZ_Command(void *handle, unsigned cmd, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, intptr_t a5)
{
	return locked_command(handle, cmd, a1, a2, a3, a4, a5);
}

EXPORT void *NZ_VMS_Create(void) { return create(1); }
EXPORT void NZ_VMS_Delete(void *handle) { delete(handle); }
EXPORT void NZ_VMS_ReleaseData(void *buffer) { free(buffer); }
EXPORT int NZ_VMS_Command(void *handle, unsigned cmd, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, intptr_t a5)
{
	return locked_command(handle, cmd, a1, a2, a3, a4, a5);
}
