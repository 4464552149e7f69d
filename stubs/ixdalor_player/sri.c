/* Stands in for the SRI codec of the native ixdalor_player library, which is not built off Windows:
 * the 11 ixdalor_sri_* exports that NativeSri (Sri.cs) calls. An SRI is
 * "srn:agent:" + lowercase agent id + ":path:" + canonical absolute path, or ":proxy:" + proxy id.
 * A canonical absolute path starts with '/', has no empty, "." or ".." segment and no control
 * byte, and each '%' begins an uppercase "%XX"; other bytes stand raw. No export decodes escapes.
 * Text answers follow NativeSri.Read: the length is returned, and the text with its NUL is written
 * only when it fits in cap. */
#include <ctype.h>
#include <stddef.h>
#include <stdint.h>
#include <string.h>

enum { INVALID = 0, PATH = 1, PROXY = 2, AGENT_LENGTH = 36 };
static const char Scheme[] = "srn:agent:";
#define AGENT_AT (sizeof Scheme - 1)

typedef struct { uint8_t *out; size_t cap, length; } text;

static void add(text *answer, const char *bytes, size_t count)
{
    if (answer->out && answer->length + count < answer->cap)
        memcpy(answer->out + answer->length, bytes, count);
    answer->length += count;
}

static size_t done(text *answer)
{
    if (answer->out && answer->length < answer->cap) answer->out[answer->length] = 0;
    return answer->length;
}

static int is_hex(char c, const char *letters)
{
    return (c >= '0' && c <= '9') || (c && strchr(letters, c));
}

/* 8-4-4-4-12 hex: lowercase in an SRI, either case in a Guid handed in. */
static int agent_ok(const char *agent, const char *letters)
{
    for (int i = 0; i < AGENT_LENGTH; i++)
        if (i == 8 || i == 13 || i == 18 || i == 23 ? agent[i] != '-' : !is_hex(agent[i], letters)) return 0;
    return 1;
}

static int canonical(const char *path)
{
    if (!path || path[0] != '/') return 0;
    if (path[1] == 0) return 1;
    const char *segment = path + 1;
    for (const char *c = segment;; c++) {
        if (*c == '/' || *c == 0) {
            size_t length = (size_t)(c - segment);
            if (length == 0 || (length <= 2 && strncmp(segment, "..", length) == 0)) return 0;
            if (*c == 0) return 1;
            segment = c + 1;
        } else if ((unsigned char)*c < 0x20 || *c == 0x7f) {
            return 0;
        } else if (*c == '%' && !(is_hex(c[1], "ABCDEF") && is_hex(c[2], "ABCDEF"))) {
            return 0;
        }
    }
}

/* Parsed as sliced: any non-empty id without control bytes; built: URL-safe (RFC 3986 unreserved). */
static int proxy_id_ok(const char *id, int url_safe)
{
    if (!id || !*id) return 0;
    for (; *id; id++) {
        unsigned char c = (unsigned char)*id;
        if (url_safe ? !(c < 0x80 && (isalnum(c) || strchr("-._~", c))) : c < 0x20 || c == 0x7f)
            return 0;
    }
    return 1;
}

/* Strict parse: the kind, with the path or proxy id in *rest; INVALID when it does not parse. */
static int parse(const char *sri, const char **rest)
{
    if (!sri || strncmp(sri, Scheme, AGENT_AT) != 0 || !agent_ok(sri + AGENT_AT, "abcdef")) return INVALID;
    const char *tail = sri + AGENT_AT + AGENT_LENGTH;
    if (strncmp(tail, ":path:", 6) == 0 && canonical(tail + 6)) return *rest = tail + 6, PATH;
    if (strncmp(tail, ":proxy:", 7) == 0 && proxy_id_ok(tail + 7, 0)) return *rest = tail + 7, PROXY;
    return INVALID;
}

/* The bytes of root that a path within it repeats: none for "/". */
static size_t root_length(const char *root)
{
    return strcmp(root, "/") == 0 ? 0 : strlen(root);
}

/* Component-wise: "/ab" is not within "/a"; every path is within "/". */
static int within(const char *path, const char *root)
{
    size_t length = root_length(root);
    return strncmp(path, root, length) == 0 && (path[length] == 0 || path[length] == '/');
}

/* The length of the parent's prefix of a canonical path ("/" for a top-level one); -1 at the
 * root or for a path that is not canonical absolute. */
static ptrdiff_t parent_length(const char *path)
{
    if (!canonical(path) || path[1] == 0) return -1;
    ptrdiff_t slash = strrchr(path, '/') - path;
    return slash == 0 ? 1 : slash;
}

static size_t components(const char *path, uint8_t *out, size_t cap)
{
    text answer = {out, cap, 0};
    for (const char *c = path; *c;) {
        size_t length = strcspn(c, "/");
        if (length) {
            if (answer.length) add(&answer, "", 1);
            add(&answer, c, length);
        }
        c += length + (c[length] == '/');
    }
    return answer.length ? done(&answer) : 0;
}

static size_t build(const char *agent_id, const char *separator, const char *rest, uint8_t *out, size_t cap)
{
    char agent[AGENT_LENGTH];
    for (int i = 0; i < AGENT_LENGTH; i++) agent[i] = (char)tolower((unsigned char)agent_id[i]);
    text answer = {out, cap, 0};
    add(&answer, Scheme, AGENT_AT);
    add(&answer, agent, AGENT_LENGTH);
    add(&answer, separator, strlen(separator));
    add(&answer, rest, strlen(rest));
    return done(&answer);
}

static int agent_id_ok(const char *agent_id)
{
    return agent_id && agent_ok(agent_id, "abcdefABCDEF") && agent_id[AGENT_LENGTH] == 0;
}

size_t ixdalor_sri_parts(const char *urn, int32_t *kind, uint8_t *out, size_t cap)
{
    const char *rest;
    *kind = parse(urn, &rest);
    if (*kind == INVALID) return 0;
    text answer = {out, cap, 0};
    add(&answer, urn + AGENT_AT, AGENT_LENGTH);
    add(&answer, "", 1);
    if (*kind == PATH) add(&answer, rest, strlen(rest));
    add(&answer, "", 1);
    if (*kind == PROXY) add(&answer, rest, strlen(rest));
    return done(&answer);
}

size_t ixdalor_sri_build_path(const char *agent_id, const char *path, uint8_t *out, size_t cap)
{
    return agent_id_ok(agent_id) && canonical(path) ? build(agent_id, ":path:", path, out, cap) : 0;
}

size_t ixdalor_sri_build_proxy(const char *agent_id, const char *proxy_id, uint8_t *out, size_t cap)
{
    return agent_id_ok(agent_id) && proxy_id_ok(proxy_id, 1) ? build(agent_id, ":proxy:", proxy_id, out, cap) : 0;
}

int8_t ixdalor_sri_is_canonical_absolute_path(const char *path)
{
    return (int8_t)canonical(path);
}

size_t ixdalor_sri_parent_path(const char *path, uint8_t *out, size_t cap)
{
    ptrdiff_t length = parent_length(path);
    if (length < 0) return 0;
    text answer = {out, cap, 0};
    add(&answer, path, (size_t)length);
    return done(&answer);
}

size_t ixdalor_sri_path_components(const char *path, uint8_t *out, size_t cap)
{
    return path ? components(path, out, cap) : 0;
}

size_t ixdalor_sri_relative_components(const char *path, const char *root, int8_t *under, uint8_t *out, size_t cap)
{
    *under = (int8_t)(canonical(path) && canonical(root) && within(path, root));
    return *under ? components(path + root_length(root), out, cap) : 0;
}

int8_t ixdalor_sri_is_immediate_child(const char *parent, const char *child)
{
    ptrdiff_t length = parent_length(child);
    return (int8_t)(length >= 0 && parent && strlen(parent) == (size_t)length
                    && strncmp(parent, child, (size_t)length) == 0);
}

int8_t ixdalor_sri_same_agent(const char *a, const char *b)
{
    const char *rest;
    return (int8_t)(parse(a, &rest) && parse(b, &rest) && memcmp(a + AGENT_AT, b + AGENT_AT, AGENT_LENGTH) == 0);
}

int8_t ixdalor_sri_equal(const char *a, const char *b)
{
    const char *rest;
    return (int8_t)(parse(a, &rest) && parse(b, &rest) && strcmp(a, b) == 0);
}

/* A no-op drop: the destination is a source or lies within one, or every source (at least one)
 * already sits directly in it. Sources that are missing, unparseable or proxies are passed over. */
int8_t ixdalor_sri_is_no_op_drop(const char *const *sources, size_t count, const char *destination)
{
    const char *destination_path, *source_path;
    if (parse(destination, &destination_path) != PATH) return 0;
    size_t parsed = 0, inside = 0;
    for (size_t i = 0; i < count; i++) {
        if (parse(sources[i], &source_path) != PATH) continue;
        parsed++;
        if (memcmp(sources[i] + AGENT_AT, destination + AGENT_AT, AGENT_LENGTH) != 0) continue;
        if (within(destination_path, source_path)) return 1;
        inside += ixdalor_sri_is_immediate_child(destination_path, source_path);
    }
    return (int8_t)(parsed > 0 && inside == parsed);
}
