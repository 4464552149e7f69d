/* Stands in for the presenters of the native ixdalor_player library, which is not built off Windows:
 * the nine ixdalor_proxy_* exports (NativeProxyPresentation, ProxyPresentation.cs),
 * ixdalor_link_review_present (LinkReviewPane.cs) and ixdalor_codec_present
 * (NativeCodecRequirements.cs). Each takes a serialized request and answers with the plainest
 * presentation of it, in the field numbers of proxy_listing.proto, link_review.proto and
 * codec_requirements.proto, through a minimal protobuf reader and writer written here.
 * The answer follows NativeProxyPresentation.Read: its size is returned and its bytes written when
 * they fit in cap; 0 means failure (an unreadable request), so an answer that would be empty
 * carries one unknown field (15, varint 0), which Google.Protobuf keeps and ignores. */
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

int8_t ixdalor_sri_same_agent(const char *a, const char *b);

/* Tags (field number << 3 | wire type) of fields 1 to 15. */
#define VARINT(field) ((field) << 3)
#define BYTES(field) ((field) << 3 | 2)

typedef struct { const uint8_t *at, *end; int bad; } reader;
typedef struct { uint8_t *bytes; size_t length, cap; } writer;

static uint64_t read_varint(reader *r)
{
    uint64_t value = 0;
    for (int shift = 0; shift < 64 && r->at < r->end; shift += 7) {
        uint8_t byte = *r->at++;
        value |= (uint64_t)(byte & 0x7f) << shift;
        if (!(byte & 0x80)) return value;
    }
    r->bad = 1;
    return 0;
}

/* The next field's tag, or 0 at the end or on bytes that do not read (r->bad). A varint's value
 * lands in *value, a length-delimited field's bytes in *inner; fixed-width fields are skipped. */
static uint32_t next_field(reader *r, uint64_t *value, reader *inner)
{
    if (r->bad || r->at == r->end) return 0;
    uint32_t tag = (uint32_t)read_varint(r), type = tag & 7;
    *value = type == 0 || type == 2 ? read_varint(r) : 0;
    uint64_t width = type == 1 ? 8 : type == 5 ? 4 : type == 2 ? *value : 0;
    if (r->bad || tag >> 3 == 0 || type == 3 || type == 4 || type > 5 || width > (uint64_t)(r->end - r->at)) {
        r->bad = 1;
        return 0;
    }
    *inner = (reader){r->at, r->at + width, 0};
    r->at += width;
    return tag;
}

/* Reads a whole message, so that an unreadable one fails the call. */
static int readable(reader r)
{
    uint64_t value;
    reader inner;
    while (next_field(&r, &value, &inner)) {}
    return !r.bad;
}

static size_t size(reader text)
{
    return (size_t)(text.end - text.at);
}

static int same_text(reader a, reader b)
{
    return size(a) == size(b) && memcmp(a.at, b.at, size(a)) == 0;
}

/* A field's text as a C string, for the SRI codec; the caller frees it. */
static char *c_string(reader text)
{
    char *copy = calloc(size(text) + 1, 1);
    if (size(text)) memcpy(copy, text.at, size(text));
    return copy;
}

static void put(writer *w, const void *bytes, size_t count)
{
    if (!count) return;
    if (w->length + count > w->cap) {
        w->cap = (w->length + count) * 2;
        w->bytes = realloc(w->bytes, w->cap);
    }
    memcpy(w->bytes + w->length, bytes, count);
    w->length += count;
}

static void put_varint(writer *w, uint64_t value)
{
    do {
        uint8_t byte = (uint8_t)((value & 0x7f) | (value > 0x7f ? 0x80 : 0));
        put(w, &byte, 1);
        value >>= 7;
    } while (value);
}

static void put_field(writer *w, uint32_t tag, uint64_t value)
{
    put_varint(w, tag);
    put_varint(w, value);
}

static void put_bytes(writer *w, uint32_t tag, const void *bytes, size_t count)
{
    put_field(w, tag, count);
    put(w, bytes, count);
}

/* Writes a sub-message and frees it. */
static void put_message(writer *w, uint32_t tag, writer *inner)
{
    put_bytes(w, tag, inner->bytes, inner->length);
    free(inner->bytes);
}

static size_t finish(writer *w, uint8_t *out, size_t cap)
{
    if (w->length == 0) put_field(w, VARINT(15), 0);
    size_t length = w->length;
    if (out && length <= cap) memcpy(out, w->bytes, length);
    free(w->bytes);
    return length;
}

/* An answer that reads nothing from its request. */
static size_t fixed_answer(const uint8_t *request, size_t request_length, const char *answer, size_t length,
                           uint8_t *out, size_t cap)
{
    if (!readable((reader){request, request + request_length, 0})) return 0;
    writer w = {0};
    put(&w, answer, length);
    return finish(&w, out, cap);
}

/* Answered, with no mirror roots. */
size_t ixdalor_proxy_mirrors_reaching(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    return fixed_answer(request, request_length, "\x08\x01", 2, out, cap);
}

/* Answered, with no job behind the asked SRI. */
size_t ixdalor_proxy_status_present(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    return fixed_answer(request, request_length, "\x08\x01", 2, out, cap);
}

/* Not an invented folder. */
size_t ixdalor_proxy_invented_folder(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    return fixed_answer(request, request_length, "", 0, out, cap);
}

size_t ixdalor_proxy_present(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    return fixed_answer(request, request_length, "", 0, out, cap);
}

size_t ixdalor_proxy_layout_query(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    return fixed_answer(request, request_length, "", 0, out, cap);
}

/* Answered; the next move is to open. */
size_t ixdalor_codec_present(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    return fixed_answer(request, request_length, "\x08\x01\x10\x02", 4, out, cap);
}

/* The listed page as it is: one real slot per real path, in order. */
size_t ixdalor_proxy_merge_listing(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    reader r = {request, request + request_length, 0}, inner;
    writer w = {0};
    uint64_t value, slots = 0;
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));)
        if (tag == BYTES(2)) {
            writer slot = {0};
            put_field(&slot, VARINT(1), slots++);
            put_message(&w, BYTES(1), &slot);
        }
    if (r.bad) return free(w.bytes), 0;
    return finish(&w, out, cap);
}

/* The dragged entry's SRI (ProxyDraggedEntry field 1). */
static reader dragged_sri(reader entry)
{
    reader text = {0}, inner;
    uint64_t value;
    for (uint32_t tag; (tag = next_field(&entry, &value, &inner));)
        if (tag == BYTES(1)) text = inner;
    return text;
}

/* Within one computer where the destination and every dragged SRI name one agent; nothing to ask
 * about, so the dragged SRIs stand unless one is a proxy. */
size_t ixdalor_proxy_transfer_asking(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    reader r = {request, request + request_length, 0}, inner, destination = {0};
    uint64_t value;
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));)
        if (tag == BYTES(2)) destination = inner;
    if (r.bad) return 0;
    char *destination_sri = c_string(destination);
    int within = ixdalor_sri_same_agent(destination_sri, destination_sri); /* the destination parses */
    r = (reader){request, request + request_length, 0};
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));)
        if (tag == BYTES(1)) {
            char *sri = c_string(dragged_sri(inner));
            within = within && ixdalor_sri_same_agent(sri, destination_sri);
            free(sri);
        }
    free(destination_sri);
    writer w = {0};
    if (within) put_field(&w, VARINT(1), 1);
    return finish(&w, out, cap);
}

/* Answered: each dragged entry is carried as its own SRI, in order. */
size_t ixdalor_proxy_transfer_sources(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    reader r = {request, request + request_length, 0}, inner;
    writer w = {0};
    uint64_t value;
    put_field(&w, VARINT(1), 1);
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));)
        if (tag == BYTES(1)) {
            reader sri = dragged_sri(inner);
            writer source = {0};
            if (size(sri)) put_bytes(&source, BYTES(1), sri.at, size(sri));
            put_message(&w, BYTES(2), &source);
        }
    if (r.bad) return free(w.bytes), 0;
    return finish(&w, out, cap);
}

/* What every root that carries permissions allows; download only where none does. */
size_t ixdalor_proxy_inherited_permissions(const uint8_t *request, size_t request_length, uint8_t *out,
                                           size_t cap)
{
    reader r = {request, request + request_length, 0}, root, permissions, unread;
    uint64_t value, allowed[4] = {0, 1, 1, 1};
    int carried = 0;
    for (uint32_t tag; (tag = next_field(&r, &value, &root));) {
        if (tag != BYTES(1)) continue;
        for (uint32_t root_field; (root_field = next_field(&root, &value, &permissions));) {
            if (root_field != BYTES(2)) continue;
            uint64_t granted[4] = {0};
            for (uint32_t field; (field = next_field(&permissions, &value, &unread));)
                if ((field & 7) == 0 && field >> 3 <= 3) granted[field >> 3] = value != 0;
            for (int i = 1; i <= 3; i++) allowed[i] &= granted[i];
            carried = 1;
        }
    }
    if (r.bad) return 0;
    if (!carried) allowed[2] = allowed[3] = 0;
    writer w = {0}, result = {0};
    for (uint32_t i = 1; i <= 3; i++)
        if (allowed[i]) put_field(&result, VARINT(i), 1);
    put_message(&w, BYTES(1), &result);
    return finish(&w, out, cap);
}

static uint8_t lower(uint8_t c)
{
    return c >= 'A' && c <= 'Z' ? (uint8_t)(c + 32) : c;
}

/* Whether name holds search, ASCII letters matched in either case. */
static int holds(reader name, reader search)
{
    size_t length = size(search);
    for (const uint8_t *start = name.at; start + length <= name.end; start++) {
        size_t i = 0;
        while (i < length && lower(start[i]) == lower(search.at[i])) i++;
        if (i == length) return 1;
    }
    return 0;
}

enum { ENTRY_KIND_FOLDER = 1, VIEW_MODE_LIST = 1, COMMENTS_OFF = 1, COMMENTS_NO_FILE, COMMENTS_POST, COMMENTS_READ_ONLY };

/* The review link's listing: the entries whose names hold the search, in order; comments,
 * download and paging as the request allows. */
size_t ixdalor_link_review_present(const uint8_t *request, size_t request_length, uint8_t *out, size_t cap)
{
    reader r = {request, request + request_length, 0}, inner, link_name = {0}, search = {0}, selected = {0};
    /* PresentRequest's varints by field number: 3 can_comment, 4 can_download, 5 signed_in,
     * 9 chosen_view, 11 more_to_read, 12 more_failed, 13 one_file. */
    uint64_t value, varints[14] = {0};
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));) {
        if ((tag & 7) == 0 && tag >> 3 < 14) varints[tag >> 3] = value;
        if (tag == BYTES(1)) link_name = inner;
        if (tag == BYTES(8)) search = inner;
        if (tag == BYTES(10)) selected = inner;
    }
    if (r.bad) return 0;
    writer w = {0};
    if (size(link_name)) put_bytes(&w, BYTES(1), link_name.at, size(link_name));
    if (!varints[13]) put_field(&w, VARINT(2), 1);
    put_field(&w, VARINT(3), varints[9] ? varints[9] : VIEW_MODE_LIST);
    int file_selected = 0;
    uint64_t index = 0;
    r = (reader){request, request + request_length, 0};
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));) {
        if (tag != BYTES(7)) continue;
        reader entry = inner, name = {0}, text;
        uint64_t kind = 0;
        for (uint32_t field; (field = next_field(&entry, &value, &text));) {
            if (field == BYTES(1)) name = text;
            if (field == VARINT(2)) kind = value;
        }
        file_selected |= size(selected) && same_text(name, selected) && kind != ENTRY_KIND_FOLDER;
        if (holds(name, search)) {
            writer row = {0};
            if (index) put_field(&row, VARINT(1), index);
            put_message(&w, BYTES(4), &row);
        }
        index++;
    }
    put_field(&w, VARINT(5), !varints[3] ? COMMENTS_OFF : !file_selected ? COMMENTS_NO_FILE
                              : varints[5] ? COMMENTS_POST : COMMENTS_READ_ONLY);
    if (varints[11] && !varints[12]) put_field(&w, VARINT(7), 1);
    if (varints[4] && file_selected) put_field(&w, VARINT(8), 1);
    r = (reader){request, request + request_length, 0};
    for (uint32_t tag; (tag = next_field(&r, &value, &inner));)
        if (tag == BYTES(6)) put_bytes(&w, BYTES(9), inner.at, size(inner));
    if (size(selected)) put_bytes(&w, BYTES(9), selected.at, size(selected));
    return finish(&w, out, cap);
}
