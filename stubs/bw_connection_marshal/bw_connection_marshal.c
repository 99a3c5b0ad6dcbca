/* Stand-in for the native connection library "bw_connection_marshal" (not the original): it exports
 * the 46 functions BW.NativeInterfaceMono imports and talks to stubs/Server over one loopback TCP
 * connection. Callbacks are only called inside nativeUpdate / nativeUpdateServer, on the caller's thread.
 *
 * Framing (both ways): [u32 len][u8 kind][body], len = 1 + body size, all little-endian.
 * A "str" in a frame is [u32 len][bytes]; "rest" is the remaining body, handed to callbacks as a
 * bw_stream (BW byte layout, notes/network.md 2.6). Kinds are listed in the enums below and
 * in stubs/Server/Wire.cs. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <errno.h>
#include <unistd.h>
#include <fcntl.h>
#include <poll.h>
#include <netdb.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <netinet/tcp.h>

#define EXPORT __attribute__((visibility("default")))
typedef int32_t BOOL32;

typedef struct { const uint8_t *data; int32_t size; } bw_stream;

/* client -> server */
enum { F_LOGIN = 1, F_ENTITY_MSG = 2, F_MOVE = 3, F_LOGOFF = 4 };
/* server -> client: one per callback, plus TIME (heartbeat) */
enum {
	F_CONNECTION = 10, F_BASE_PLAYER, F_CELL_PLAYER, F_ENTITY_CREATE, F_ENTITY_LEAVE, F_ENTITY_CONTROL,
	F_PROPERTIES, F_PROPERTY, F_NESTED, F_METHOD, F_MOVE_WITH_ERROR, F_NONVOLATILE_MOVE, F_DETAILED_VOLATILE,
	F_SPACE_PROPERTY, F_NESTED_SPACE_PROPERTY, F_SPACE_CREATE, F_SPACE_DESTROY, F_STREAM_COMPLETE,
	F_ENTITIES_RESET, F_RESTORE_CLIENT, F_ENABLE_ENTITIES_REJECTED, F_TIME
};

enum { CT_LOGGED_ON = 0, CT_LOGGED_OFF = 1, CT_LOG_ON_FAILURE = 2 };
enum { ST_CONNECTION_FAILED = 3, ST_DNS_LOOKUP_FAILED = 4, ST_NO_LOGINAPP_RESPONSE = 91 };
enum { OFFLINE, CONNECTING, LOGGING_IN, ONLINE };

typedef void (*cb_connection)(int32_t, int32_t, const char *);
typedef void (*cb_base_player)(int32_t, int16_t, const char *, const bw_stream *);
typedef void (*cb_cell_player)(int32_t, int32_t, int16_t, int32_t, const float *, float, float, float, const bw_stream *);
typedef void (*cb_entity_control)(int32_t, BOOL32);
typedef void (*cb_entity_leave)(int32_t);
typedef void (*cb_entity_create)(int32_t, int16_t, const char *, int32_t, int32_t, const char *, const float *, float, float, float, const bw_stream *);
typedef void (*cb_entity_properties)(int32_t, const bw_stream *);
typedef void (*cb_entity_property)(int32_t, int32_t, const bw_stream *);
typedef void (*cb_nested_property)(int32_t, const bw_stream *, BOOL32);
typedef void (*cb_entity_method)(int32_t, int32_t, const bw_stream *);
typedef int32_t (*cb_stream_size)(int32_t, int32_t);
typedef void (*cb_move_with_error)(int32_t, int32_t, const float *, const float *, float, float, float, BOOL32);
typedef void (*cb_move)(int32_t, int32_t, const float *, float, float, float);
typedef void (*cb_space_property)(int32_t, int32_t, const bw_stream *);
typedef void (*cb_nested_space_property)(int32_t, const bw_stream *, BOOL32);
typedef void (*cb_space_create)(int32_t, int16_t);
typedef void (*cb_space_destroy)(int32_t);
typedef void (*cb_stream_complete)(uint16_t, const char *, const bw_stream *);
typedef void (*cb_entities_reset)(BOOL32);
typedef void (*cb_restore_client)(int32_t, int32_t, int32_t, const float *, const float *, const bw_stream *);
typedef void (*cb_void)(void);

typedef struct { uint8_t *p; size_t len, cap; } buf;

typedef struct conn {
	char *digest;
	int fd, state, pendingType, pendingStatus;
	int depth, destroyed; /* inside nativeUpdate/nativeUpdateServer; destroyed by a callback there, freed on the way out */
	unsigned resets;      /* counts close_socket: the frames of a closed socket are not read on */
	double clientTime, serverTime, lastMessageTime, loginStart;
	BOOL32 unreliableOutOfOrder;
	char serverMsg[512];
	buf in, out;
	cb_connection connection;
	cb_base_player basePlayerCreate;
	cb_cell_player cellPlayerCreate;
	cb_entity_control entityControl;
	cb_entity_leave entityLeave;
	cb_entity_create entityCreate;
	cb_entity_properties entityProperties;
	cb_entity_property entityProperty;
	cb_nested_property nestedEntityProperty;
	cb_entity_method entityMethod;
	cb_stream_size entityMethodStreamSize, entityPropertyStreamSize;
	cb_move_with_error entityMoveWithError;
	cb_move entityNonVolatileMove, entityDetailedVolatileData;
	cb_space_property spaceProperty;
	cb_nested_space_property nestedSpaceProperty;
	cb_space_create spaceCreate;
	cb_space_destroy spaceDestroy;
	cb_stream_complete streamComplete;
	cb_entities_reset entitiesReset;
	cb_restore_client restoreClient;
	cb_void enableEntitiesRejected, beforeSend;
} conn;

static char lastError[256] = "";
#define C(h) ((conn *)(intptr_t)(h))
#define LOGIN_TIMEOUT 10.0

/* ---- buffers and frame writing ---- */
static void buf_put(buf *b, const void *d, size_t n)
{
	if (b->len + n > b->cap) {
		size_t cap = b->cap ? b->cap : 4096;
		while (cap < b->len + n) cap *= 2;
		b->p = realloc(b->p, cap);
		b->cap = cap;
	}
	memcpy(b->p + b->len, d, n);
	b->len += n;
}
static void put_u8(buf *b, uint8_t v) { buf_put(b, &v, 1); }
static void put_i32(buf *b, int32_t v) { uint8_t t[4] = { v, v >> 8, v >> 16, v >> 24 }; buf_put(b, t, 4); }
static void put_f32(buf *b, float v) { int32_t i; memcpy(&i, &v, 4); put_i32(b, i); }
static void put_str(buf *b, const char *s) { size_t n = s ? strlen(s) : 0; put_i32(b, (int32_t)n); buf_put(b, s, n); }
static size_t frame_begin(buf *b, uint8_t kind) { size_t at = b->len; put_i32(b, 0); put_u8(b, kind); return at; }
static void frame_end(buf *b, size_t at)
{
	uint32_t n = (uint32_t)(b->len - at - 4);
	b->p[at] = n; b->p[at + 1] = n >> 8; b->p[at + 2] = n >> 16; b->p[at + 3] = n >> 24;
}

/* ---- frame reading ---- */
typedef struct { const uint8_t *p; size_t left; int err; } rd;
static const uint8_t *take(rd *r, size_t n)
{
	if (r->err || r->left < n) { r->err = 1; return NULL; }
	const uint8_t *p = r->p; r->p += n; r->left -= n; return p;
}
static int32_t get_i32(rd *r) { const uint8_t *p = take(r, 4); return p ? (int32_t)(p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24) : 0; }
static int16_t get_i16(rd *r) { const uint8_t *p = take(r, 2); return p ? (int16_t)(p[0] | p[1] << 8) : 0; }
static uint8_t get_u8(rd *r) { const uint8_t *p = take(r, 1); return p ? p[0] : 0; }
static float get_f32(rd *r) { int32_t i = get_i32(r); float f; memcpy(&f, &i, 4); return f; }
static double get_f64(rd *r)
{
	const uint8_t *p = take(r, 8); uint64_t v = 0; double d;
	if (p) for (int i = 7; i >= 0; --i) v = v << 8 | p[i];
	memcpy(&d, &v, 8); return d;
}
static void get_vec3(rd *r, float *v) { v[0] = get_f32(r); v[1] = get_f32(r); v[2] = get_f32(r); }
/* Copies a frame string into a NUL-terminated buffer owned by the caller's frame (malloc'd, freed after dispatch). */
static char *get_str(rd *r, char **pool, int *npool)
{
	int32_t n = get_i32(r);
	const uint8_t *p = n >= 0 ? take(r, (size_t)n) : (r->err = 1, NULL);
	char *s = malloc(p ? (size_t)n + 1 : 1);
	if (p) memcpy(s, p, (size_t)n);
	s[p ? n : 0] = 0;
	pool[(*npool)++] = s;
	return s;
}
static bw_stream rest(rd *r) { bw_stream s = { r->p, (int32_t)r->left }; r->p += r->left; r->left = 0; return s; }

/* ---- connection state ---- */
static void close_socket(conn *c)
{
	if (c->fd >= 0) close(c->fd);
	c->fd = -1;
	c->in.len = c->out.len = 0;
	c->resets++;
}

static void free_conn(conn *c) { close_socket(c); free(c->in.p); free(c->out.p); free(c->digest); free(c); }
static void leave(conn *c) { if (!--c->depth && c->destroyed) free_conn(c); }

/* Records an event for the next nativeUpdate (log-on failure or log-off). */
static void fail(conn *c, int type, int status, const char *msg)
{
	close_socket(c);
	c->state = OFFLINE;
	c->pendingType = type;
	c->pendingStatus = status;
	snprintf(c->serverMsg, sizeof c->serverMsg, "%s", msg ? msg : "");
}

static void flush(conn *c)
{
	size_t sent = 0;
	while (c->fd >= 0 && c->state >= LOGGING_IN && sent < c->out.len) {
		ssize_t n = send(c->fd, c->out.p + sent, c->out.len - sent, MSG_NOSIGNAL);
		if (n > 0) { sent += (size_t)n; continue; }
		if (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK)) {
			struct pollfd pf = { c->fd, POLLOUT, 0 };
			if (poll(&pf, 1, 1000) > 0) continue;
		}
		if (n < 0 && errno == EINTR) continue;
		fail(c, c->state == ONLINE ? CT_LOGGED_OFF : CT_LOG_ON_FAILURE, ST_CONNECTION_FAILED, "connection lost");
		return;
	}
	if (c->fd < 0) return;
	memmove(c->out.p, c->out.p + sent, c->out.len - sent);
	c->out.len -= sent;
}

/* Dispatches one server frame; returns 0 when the connection went away during the callback. */
static int dispatch(conn *c, uint8_t kind, rd *r)
{
	char *pool[4]; int np = 0;
	float pos[3], err[3], dir[3];
	bw_stream s;
	int32_t id, a, b;
	int16_t t;
	char *s1, *s2;
	float yaw, pitch, roll;
	switch (kind) {
	case F_CONNECTION:
		a = get_i32(r); b = get_i32(r); s1 = get_str(r, pool, &np);
		if (r->err) break;
		snprintf(c->serverMsg, sizeof c->serverMsg, "%s", s1);
		if (a == CT_LOGGED_ON) c->state = ONLINE;
		else { close_socket(c); c->state = OFFLINE; }
		if (c->connection) c->connection(a, b, s1);
		break;
	case F_BASE_PLAYER:
		id = get_i32(r); t = get_i16(r); s1 = get_str(r, pool, &np); s = rest(r);
		if (!r->err && c->basePlayerCreate) c->basePlayerCreate(id, t, s1, &s);
		break;
	case F_CELL_PLAYER:
		id = get_i32(r); a = get_i32(r); t = get_i16(r); b = get_i32(r); get_vec3(r, pos);
		yaw = get_f32(r); pitch = get_f32(r); roll = get_f32(r); s = rest(r);
		if (!r->err && c->cellPlayerCreate) c->cellPlayerCreate(id, a, t, b, pos, yaw, pitch, roll, &s);
		break;
	case F_ENTITY_CREATE:
		id = get_i32(r); t = get_i16(r); s1 = get_str(r, pool, &np); a = get_i32(r); b = get_i32(r);
		s2 = get_str(r, pool, &np); get_vec3(r, pos); yaw = get_f32(r); pitch = get_f32(r); roll = get_f32(r); s = rest(r);
		if (!r->err && c->entityCreate) c->entityCreate(id, t, s1, a, b, s2, pos, yaw, pitch, roll, &s);
		break;
	case F_ENTITY_LEAVE:
		id = get_i32(r);
		if (!r->err && c->entityLeave) c->entityLeave(id);
		break;
	case F_ENTITY_CONTROL:
		id = get_i32(r); a = get_u8(r);
		if (!r->err && c->entityControl) c->entityControl(id, a);
		break;
	case F_PROPERTIES:
		id = get_i32(r); s = rest(r);
		if (!r->err && c->entityProperties) c->entityProperties(id, &s);
		break;
	case F_PROPERTY:
		id = get_i32(r); a = get_i32(r); s = rest(r);
		if (!r->err && c->entityProperty) c->entityProperty(id, a, &s);
		break;
	case F_NESTED:
		id = get_i32(r); a = get_u8(r); s = rest(r);
		if (!r->err && c->nestedEntityProperty) c->nestedEntityProperty(id, &s, a);
		break;
	case F_METHOD:
		id = get_i32(r); a = get_i32(r); s = rest(r);
		if (!r->err && c->entityMethod) c->entityMethod(id, a, &s);
		break;
	case F_MOVE_WITH_ERROR:
		id = get_i32(r); a = get_i32(r); get_vec3(r, pos); get_vec3(r, err);
		yaw = get_f32(r); pitch = get_f32(r); roll = get_f32(r); b = get_u8(r);
		if (!r->err && c->entityMoveWithError) c->entityMoveWithError(id, a, pos, err, yaw, pitch, roll, b);
		break;
	case F_NONVOLATILE_MOVE:
	case F_DETAILED_VOLATILE: {
		cb_move m = kind == F_NONVOLATILE_MOVE ? c->entityNonVolatileMove : c->entityDetailedVolatileData;
		id = get_i32(r); a = get_i32(r); get_vec3(r, pos); yaw = get_f32(r); pitch = get_f32(r); roll = get_f32(r);
		if (!r->err && m) m(id, a, pos, yaw, pitch, roll);
		break;
	}
	case F_SPACE_PROPERTY:
		id = get_i32(r); a = get_i32(r); s = rest(r);
		if (!r->err && c->spaceProperty) c->spaceProperty(id, a, &s);
		break;
	case F_NESTED_SPACE_PROPERTY:
		id = get_i32(r); a = get_u8(r); s = rest(r);
		if (!r->err && c->nestedSpaceProperty) c->nestedSpaceProperty(id, &s, a);
		break;
	case F_SPACE_CREATE:
		id = get_i32(r); t = get_i16(r);
		if (!r->err && c->spaceCreate) c->spaceCreate(id, t);
		break;
	case F_SPACE_DESTROY:
		id = get_i32(r);
		if (!r->err && c->spaceDestroy) c->spaceDestroy(id);
		break;
	case F_STREAM_COMPLETE:
		t = get_i16(r); s1 = get_str(r, pool, &np); s = rest(r);
		if (!r->err && c->streamComplete) c->streamComplete((uint16_t)t, s1, &s);
		break;
	case F_ENTITIES_RESET:
		a = get_u8(r);
		if (!r->err && c->entitiesReset) c->entitiesReset(a);
		break;
	case F_RESTORE_CLIENT:
		id = get_i32(r); a = get_i32(r); b = get_i32(r); get_vec3(r, pos); get_vec3(r, dir); s = rest(r);
		if (!r->err && c->restoreClient) c->restoreClient(id, a, b, pos, dir, &s);
		break;
	case F_ENABLE_ENTITIES_REJECTED:
		if (c->enableEntitiesRejected) c->enableEntitiesRejected();
		break;
	case F_TIME:
		c->serverTime = get_f64(r);
		break;
	}
	while (np) free(pool[--np]);
	return c->fd >= 0;
}

static void send_login(conn *c, const char *user, const char *pass, const char *context, int32_t transport)
{
	size_t at = frame_begin(&c->out, F_LOGIN);
	put_str(&c->out, user); put_str(&c->out, pass); put_str(&c->out, context); put_str(&c->out, c->digest);
	put_i32(&c->out, transport);
	frame_end(&c->out, at);
}

/* Finishes a non-blocking connect; the log-on frame is already queued. */
static void check_connect(conn *c)
{
	struct pollfd pf = { c->fd, POLLOUT, 0 };
	if (poll(&pf, 1, 0) <= 0) return;
	int e = 0; socklen_t n = sizeof e;
	getsockopt(c->fd, SOL_SOCKET, SO_ERROR, &e, &n);
	if (e) { fail(c, CT_LOG_ON_FAILURE, ST_CONNECTION_FAILED, strerror(e)); return; }
	c->state = LOGGING_IN;
	flush(c);
}

/* Reads what has arrived; returns 1 when the server closed the connection. */
static int receive(conn *c)
{
	uint8_t tmp[65536];
	for (;;) {
		ssize_t n = recv(c->fd, tmp, sizeof tmp, MSG_DONTWAIT);
		if (n > 0) { buf_put(&c->in, tmp, (size_t)n); c->lastMessageTime = c->clientTime; continue; }
		if (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK)) return 0;
		if (n < 0 && errno == EINTR) continue;
		return 1;
	}
}

static void process_frames(conn *c)
{
	size_t off = 0;
	unsigned resets = c->resets;
	while (c->in.len - off >= 5) {
		const uint8_t *p = c->in.p + off;
		uint32_t len = p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24;
		if (len < 1 || c->in.len - off - 4 < len) break;
		/* copy: a callback may log off or push messages, which touch the buffers */
		uint8_t *frame = malloc(len);
		memcpy(frame, p + 4, len);
		off += 4 + len;
		rd r = { frame + 1, len - 1, 0 };
		int alive = dispatch(c, frame[0], &r);
		free(frame);
		if (!alive || c->resets != resets) return;
	}
	if (off) { memmove(c->in.p, c->in.p + off, c->in.len - off); c->in.len -= off; }
}

/* ---- exports ---- */
EXPORT const char *nativeGetLastError(void) { return lastError; }
EXPORT int64_t nativeCreateDebugMessageLogger(void) { return 1; }
EXPORT BOOL32 nativeDestroyDebugMessageLogger(int64_t h) { (void)h; return 1; }

EXPORT int64_t nativeCreateConnection(const char *publicKey, const char *digest, uint32_t maxClient, uint32_t maxBase,
	uint32_t maxCell, double minSendInterval, float updateFrequency)
{
	(void)publicKey; (void)maxClient; (void)maxBase; (void)maxCell; (void)minSendInterval; (void)updateFrequency;
	conn *c = calloc(1, sizeof *c);
	if (!c) { snprintf(lastError, sizeof lastError, "out of memory"); return 0; }
	c->digest = strdup(digest ? digest : "");
	c->fd = -1;
	c->pendingType = -1;
	return (int64_t)(intptr_t)c;
}

EXPORT BOOL32 nativeDestroyConnection(int64_t h)
{
	conn *c = C(h);
	if (!c) return 0;
	if (!c->depth) { free_conn(c); return 1; }
	close_socket(c); /* from one of its own callbacks: nothing more is called, leave() frees it */
	c->state = OFFLINE; c->pendingType = -1; c->destroyed = 1;
	return 1;
}

EXPORT int64_t nativeGetServerMessageHandlerHandle(int64_t h) { return h; }
EXPORT int64_t nativeGetServerConnectionHandlerHandle(int64_t h) { return h; }

/* address "host:port" or "ipv6#port" */
EXPORT BOOL32 nativeLogOnTo(int64_t h, const char *address, const char *user, const char *pass, const char *context, int32_t transport)
{
	conn *c = C(h);
	if (!c || c->state != OFFLINE || !address) return 0;
	close_socket(c);
	c->pendingType = -1;
	c->serverMsg[0] = 0;
	char host[256];
	snprintf(host, sizeof host, "%s", address);
	char *sep = strrchr(host, '#');
	if (!sep) sep = strrchr(host, ':');
	if (!sep) { fail(c, CT_LOG_ON_FAILURE, ST_CONNECTION_FAILED, "address has no port"); return 1; }
	*sep = 0;
	const char *port = sep + 1;
	if (host[0] == '[') { memmove(host, host + 1, strlen(host)); char *e = strchr(host, ']'); if (e) *e = 0; }
	struct addrinfo hints = { 0 }, *res = NULL;
	hints.ai_socktype = SOCK_STREAM;
	if (getaddrinfo(host, port, &hints, &res) || !res) {
		fail(c, CT_LOG_ON_FAILURE, ST_DNS_LOOKUP_FAILED, "DNS lookup failed");
		return 1;
	}
	struct addrinfo *ai = res; /* "localhost" may list ::1 first: prefer IPv4 unless the address was "ipv6#port" */
	for (struct addrinfo *i = res; i && !strchr(address, '#'); i = i->ai_next)
		if (i->ai_family == AF_INET) { ai = i; break; }
	c->fd = socket(ai->ai_family, SOCK_STREAM, 0);
	if (c->fd >= 0) {
		int one = 1;
		setsockopt(c->fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
		fcntl(c->fd, F_SETFL, fcntl(c->fd, F_GETFL) | O_NONBLOCK);
	}
	int rc = c->fd >= 0 ? connect(c->fd, ai->ai_addr, ai->ai_addrlen) : -1;
	freeaddrinfo(res);
	if (rc < 0 && errno != EINPROGRESS) { fail(c, CT_LOG_ON_FAILURE, ST_CONNECTION_FAILED, strerror(errno)); return 1; }
	c->state = CONNECTING;
	c->loginStart = c->clientTime;
	send_login(c, user, pass, context, transport);
	return 1;
}

EXPORT BOOL32 nativeLogOff(int64_t h)
{
	conn *c = C(h);
	if (!c || c->state == OFFLINE) return 0;
	if (c->state >= LOGGING_IN) {
		size_t at = frame_begin(&c->out, F_LOGOFF);
		frame_end(&c->out, at);
		flush(c);
	}
	fail(c, CT_LOGGED_OFF, 0, "");
	return 1;
}

EXPORT BOOL32 nativeUpdate(int64_t h, float dt)
{
	conn *c = C(h);
	if (!c) return 0;
	c->depth++;
	c->clientTime += dt;
	c->serverTime += dt;
	if (c->state == CONNECTING) check_connect(c);
	int closed = 0;
	if (c->state >= LOGGING_IN) { closed = receive(c); process_frames(c); }
	if (closed && c->fd >= 0)
		fail(c, c->state == ONLINE ? CT_LOGGED_OFF : CT_LOG_ON_FAILURE, ST_CONNECTION_FAILED, "connection closed by server");
	if ((c->state == CONNECTING || c->state == LOGGING_IN) && c->clientTime - c->loginStart > LOGIN_TIMEOUT)
		fail(c, CT_LOG_ON_FAILURE, ST_NO_LOGINAPP_RESPONSE, "log-on timed out");
	if (c->pendingType >= 0 && c->state == OFFLINE) {
		int type = c->pendingType;
		c->pendingType = -1;
		if (c->connection) c->connection(type, c->pendingStatus, c->serverMsg);
	}
	leave(c);
	return 1;
}

EXPORT BOOL32 nativeUpdateServer(int64_t h)
{
	conn *c = C(h);
	if (!c) return 0;
	c->depth++;
	if (c->state == ONLINE && c->beforeSend) c->beforeSend();
	flush(c);
	leave(c);
	return 1;
}

EXPORT BOOL32 nativeIsLoggingIn(int64_t h) { return C(h) && (C(h)->state == CONNECTING || C(h)->state == LOGGING_IN); }
EXPORT BOOL32 nativeIsOnline(int64_t h) { return C(h) && C(h)->state == ONLINE; }
EXPORT BOOL32 nativeIsOffline(int64_t h) { return !C(h) || C(h)->state == OFFLINE; }
EXPORT BOOL32 nativeGetProcessUnreliableMessagesOutOfOrder(int64_t h) { return C(h) ? C(h)->unreliableOutOfOrder : 0; }
EXPORT BOOL32 nativeSetProcessUnreliableMessagesOutOfOrder(int64_t h, BOOL32 v) { if (!C(h)) return 0; C(h)->unreliableOutOfOrder = v; return 1; }
EXPORT double nativeClientTime(int64_t h) { return C(h) ? C(h)->clientTime : 0; }
EXPORT double nativeServerTime(int64_t h) { return C(h) ? C(h)->serverTime : 0; }
EXPORT double nativeLastMessageTime(int64_t h) { return C(h) ? C(h)->lastMessageTime : 0; }
EXPORT const char *nativeServerMsg(int64_t h) { return C(h) ? C(h)->serverMsg : ""; }

EXPORT BOOL32 nativePushServerEntityMessage(int64_t h, int32_t msgID, int32_t entityID, BOOL32 isForBaseEntity,
	const uint8_t *data, int32_t size, int32_t reliableType, BOOL32 isImmediate)
{
	conn *c = C(h);
	if (!c || c->state != ONLINE || size < 0 || (size && !data)) return 0;
	size_t at = frame_begin(&c->out, F_ENTITY_MSG);
	put_i32(&c->out, entityID); put_i32(&c->out, msgID);
	put_u8(&c->out, isForBaseEntity != 0); put_u8(&c->out, (uint8_t)reliableType); put_u8(&c->out, isImmediate != 0);
	buf_put(&c->out, data, (size_t)size);
	frame_end(&c->out, at);
	if (isImmediate) flush(c);
	return 1;
}

EXPORT BOOL32 nativeAddMove(int64_t h, int32_t entityID, int32_t spaceID, int32_t vehicleID, const float *localPos,
	const float *dir, BOOL32 onGround, const float *globalPos)
{
	conn *c = C(h);
	if (!c || c->state != ONLINE) return 0;
	size_t at = frame_begin(&c->out, F_MOVE);
	put_i32(&c->out, entityID); put_i32(&c->out, spaceID); put_i32(&c->out, vehicleID);
	for (int i = 0; i < 3; ++i) put_f32(&c->out, localPos ? localPos[i] : 0);
	for (int i = 0; i < 3; ++i) put_f32(&c->out, dir ? dir[i] : 0);
	put_u8(&c->out, onGround != 0);
	for (int i = 0; i < 3; ++i) put_f32(&c->out, globalPos ? globalPos[i] : 0);
	frame_end(&c->out, at);
	return 1;
}

#define SETTER(name, field, type) EXPORT void name(int64_t h, type cb) { if (C(h)) C(h)->field = cb; }
SETTER(nativesetConnectionCallback, connection, cb_connection)
SETTER(nativesetBasePlayerCreate, basePlayerCreate, cb_base_player)
SETTER(nativesetCellPlayerCreate, cellPlayerCreate, cb_cell_player)
SETTER(nativesetEntityControl, entityControl, cb_entity_control)
SETTER(nativesetEntityLeave, entityLeave, cb_entity_leave)
SETTER(nativesetEntityCreate, entityCreate, cb_entity_create)
SETTER(nativesetEntityProperties, entityProperties, cb_entity_properties)
SETTER(nativesetEntityProperty, entityProperty, cb_entity_property)
SETTER(nativesetNestedEntityProperty, nestedEntityProperty, cb_nested_property)
SETTER(nativesetEntityMethod, entityMethod, cb_entity_method)
SETTER(nativesetEntityMethodStreamSize, entityMethodStreamSize, cb_stream_size)
SETTER(nativesetEntityPropertyStreamSize, entityPropertyStreamSize, cb_stream_size)
SETTER(nativesetEntityMoveWithError, entityMoveWithError, cb_move_with_error)
SETTER(nativesetEntityNonVolatileMove, entityNonVolatileMove, cb_move)
SETTER(nativesetEntityDetailedVolatileData, entityDetailedVolatileData, cb_move)
SETTER(nativesetSpaceProperty, spaceProperty, cb_space_property)
SETTER(nativesetNestedSpaceProperty, nestedSpaceProperty, cb_nested_space_property)
SETTER(nativesetSpaceCreate, spaceCreate, cb_space_create)
SETTER(nativesetSpaceDestroy, spaceDestroy, cb_space_destroy)
SETTER(nativesetStreamComplete, streamComplete, cb_stream_complete)
SETTER(nativesetEntitiesReset, entitiesReset, cb_entities_reset)
SETTER(nativesetRestoreClient, restoreClient, cb_restore_client)
SETTER(nativesetEnableEntitiesRejected, enableEntitiesRejected, cb_void)
SETTER(nativesetBeforeSend, beforeSend, cb_void)
