/* Stand-in for the native Compressonator library (Compressonator_MT_DLL), which no registry
 * serves. It holds the two entry points the program calls through DllImport (see
 * src/SolneNia/AMDCompressonator.cs), CMP_CalculateBufferSize and CMP_ConvertTexture, and does
 * the real work for the formats the program asks for: 32-bit ARGB, 24-bit RGB and 8-bit
 * textures, and BC1 (DXT1), BC2 (DXT3), BC3 (DXT5) and BC5 (ATI2N) blocks, both ways.
 *
 * Pixel layouts follow the GDI+ bitmaps the program copies in and out: ARGB_8888 is B, G, R, A
 * in memory, RGB_888 is B, G, R with rows padded to 4 bytes, R_8 is one byte (red on decoding).
 * Every conversion goes through a B, G, R, A image of the source's size. Format numbers and
 * error codes are those of AMD_TC_FORMAT and AMD_TC_ERROR in AMDCompressonator.cs. */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#if defined(_WIN32)
#define EXPORT __declspec(dllexport)
#else
#define EXPORT __attribute__((visibility("default")))
#endif

typedef struct {
    uint32_t dwSize;
    uint32_t dwWidth;
    uint32_t dwHeight;
    uint32_t dwPitch;
    int32_t format;
    uint8_t nBlockHeight;
    uint8_t nBlockWidth;
    uint8_t nBlockDepth;
    uint32_t dwDataSize;
    uint8_t *pData;
} Texture;

enum {
    ARGB_8888 = 1, RGB_888 = 5, R_8 = 8, ATI2N = 33,
    BC1 = 39, BC2 = 40, BC3 = 41, BC5 = 43, DXT1 = 47, DXT3 = 48, DXT5 = 49
};

enum {
    CMP_OK = 0, CMP_ERR_INVALID_SOURCE_TEXTURE = 2, CMP_ERR_INVALID_DEST_TEXTURE = 3,
    CMP_ERR_UNSUPPORTED_SOURCE_FORMAT = 4, CMP_ERR_UNSUPPORTED_DEST_FORMAT = 5,
    CMP_ERR_SIZE_MISMATCH = 7, CMP_ERR_GENERIC = 11
};

/* Block kinds: 0 none, else the format family. */
static int block_kind(int32_t f)
{
    switch (f) {
    case BC1: case DXT1: return BC1;
    case BC2: case DXT3: return BC2;
    case BC3: case DXT5: return BC3;
    case BC5: case ATI2N: return BC5;
    default: return 0;
    }
}

static int pixel_bytes(int32_t f)
{
    return f == ARGB_8888 ? 4 : f == RGB_888 ? 3 : f == R_8 ? 1 : 0;
}

static uint32_t row_pitch(const Texture *t)
{
    int bpp = pixel_bytes(t->format);
    if (t->dwPitch)
        return t->dwPitch;
    return bpp == 3 ? (t->dwWidth * 3 + 3) & ~3u : t->dwWidth * bpp;
}

static uint32_t blocks_across(uint32_t n)
{
    return n < 4 ? 1 : (n + 3) / 4;
}

EXPORT uint32_t CMP_CalculateBufferSize(const Texture *t)
{
    int kind;
    if (!t)
        return 0;
    kind = block_kind(t->format);
    if (kind)
        return blocks_across(t->dwWidth) * blocks_across(t->dwHeight) * (kind == BC1 ? 8 : 16);
    if (pixel_bytes(t->format))
        return row_pitch(t) * t->dwHeight;
    return 0;
}

/* ---- colours ---- */

static uint16_t pack565(const float c[3])
{
    int r = (int)(c[0] * 31.0f / 255.0f + 0.5f), g = (int)(c[1] * 63.0f / 255.0f + 0.5f),
        b = (int)(c[2] * 31.0f / 255.0f + 0.5f);
    r = r < 0 ? 0 : r > 31 ? 31 : r;
    g = g < 0 ? 0 : g > 63 ? 63 : g;
    b = b < 0 ? 0 : b > 31 ? 31 : b;
    return (uint16_t)(r << 11 | g << 5 | b);
}

static void unpack565(uint16_t v, int c[3])
{
    int r = v >> 11 & 31, g = v >> 5 & 63, b = v & 31;
    c[0] = r << 3 | r >> 2;
    c[1] = g << 2 | g >> 4;
    c[2] = b << 3 | b >> 2;
}

/* The four colours (R, G, B, A) of a colour block; three plus clear black when c0 <= c1 and
 * the block is a BC1 block. */
static void color_palette(uint16_t c0, uint16_t c1, int bc1, int pal[4][4])
{
    int i, a[3], b[3];
    unpack565(c0, a);
    unpack565(c1, b);
    for (i = 0; i < 3; i++) {
        pal[0][i] = a[i];
        pal[1][i] = b[i];
        if (c0 > c1 || !bc1) {
            pal[2][i] = (2 * a[i] + b[i]) / 3;
            pal[3][i] = (a[i] + 2 * b[i]) / 3;
        } else {
            pal[2][i] = (a[i] + b[i]) / 2;
            pal[3][i] = 0;
        }
    }
    pal[0][3] = pal[1][3] = pal[2][3] = 255;
    pal[3][3] = (c0 > c1 || !bc1) ? 255 : 0;
}

static void decode_color(const uint8_t *in, int bc1, uint8_t px[16][4])
{
    int pal[4][4], i;
    uint16_t c0 = (uint16_t)(in[0] | in[1] << 8), c1 = (uint16_t)(in[2] | in[3] << 8);
    uint32_t idx = (uint32_t)in[4] | (uint32_t)in[5] << 8 | (uint32_t)in[6] << 16 | (uint32_t)in[7] << 24;
    color_palette(c0, c1, bc1, pal);
    for (i = 0; i < 16; i++) {
        int *p = pal[idx >> (2 * i) & 3];
        px[i][0] = (uint8_t)p[2];
        px[i][1] = (uint8_t)p[1];
        px[i][2] = (uint8_t)p[0];
        px[i][3] = (uint8_t)p[3];
    }
}

/* Picks each pixel's nearest palette entry; returns the summed squared error. */
static float assign_colors(const float rgb[16][3], uint16_t c0, uint16_t c1, uint32_t *indices)
{
    int pal[4][4], i, j;
    float total = 0;
    color_palette(c0, c1, 0, pal);
    *indices = 0;
    for (i = 0; i < 16; i++) {
        int best = 0;
        float best_err = 1e30f;
        for (j = 0; j < 4; j++) {
            float dr = rgb[i][0] - pal[j][0], dg = rgb[i][1] - pal[j][1], db = rgb[i][2] - pal[j][2];
            float err = dr * dr + dg * dg + db * db;
            if (err < best_err) {
                best_err = err;
                best = j;
            }
        }
        total += best_err;
        *indices |= (uint32_t)best << (2 * i);
    }
    return total;
}

/* Four-colour block: endpoints from the colours' main axis, then refined by least squares over
 * the chosen indices, keeping whichever pair gives the least error. */
static void encode_color(const uint8_t px[16][4], uint8_t *out)
{
    float rgb[16][3], mean[3] = {0, 0, 0}, cov[6] = {0, 0, 0, 0, 0, 0}, axis[3] = {1, 1, 1};
    float lo = 1e30f, hi = -1e30f, e0[3], e1[3], best_err;
    uint16_t c0, c1, best0, best1;
    uint32_t indices, best_idx;
    int i, k, iter;

    for (i = 0; i < 16; i++) {
        rgb[i][0] = px[i][2];
        rgb[i][1] = px[i][1];
        rgb[i][2] = px[i][0];
        for (k = 0; k < 3; k++)
            mean[k] += rgb[i][k] / 16.0f;
    }
    for (i = 0; i < 16; i++) {
        float d[3] = {rgb[i][0] - mean[0], rgb[i][1] - mean[1], rgb[i][2] - mean[2]};
        cov[0] += d[0] * d[0]; cov[1] += d[0] * d[1]; cov[2] += d[0] * d[2];
        cov[3] += d[1] * d[1]; cov[4] += d[1] * d[2]; cov[5] += d[2] * d[2];
    }
    /* start the power iteration from the covariance column of largest norm */
    {
        const float col[3][3] = {{cov[0], cov[1], cov[2]}, {cov[1], cov[3], cov[4]}, {cov[2], cov[4], cov[5]}};
        float best = 0;
        for (i = 0; i < 3; i++) {
            float n = col[i][0] * col[i][0] + col[i][1] * col[i][1] + col[i][2] * col[i][2];
            if (n > best) {
                best = n;
                for (k = 0; k < 3; k++)
                    axis[k] = col[i][k];
            }
        }
    }
    for (iter = 0; iter < 8; iter++) {
        float v[3] = {
            cov[0] * axis[0] + cov[1] * axis[1] + cov[2] * axis[2],
            cov[1] * axis[0] + cov[3] * axis[1] + cov[4] * axis[2],
            cov[2] * axis[0] + cov[4] * axis[1] + cov[5] * axis[2]};
        float len = sqrtf(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
        if (len < 1e-6f)
            break;
        for (k = 0; k < 3; k++)
            axis[k] = v[k] / len;
    }
    for (i = 0; i < 16; i++) {
        float t = (rgb[i][0] - mean[0]) * axis[0] + (rgb[i][1] - mean[1]) * axis[1] + (rgb[i][2] - mean[2]) * axis[2];
        lo = t < lo ? t : lo;
        hi = t > hi ? t : hi;
    }
    for (k = 0; k < 3; k++) {
        e0[k] = mean[k] + axis[k] * hi;
        e1[k] = mean[k] + axis[k] * lo;
    }

    best0 = c0 = pack565(e0);
    best1 = c1 = pack565(e1);
    best_err = assign_colors(rgb, c0, c1, &best_idx);
    for (iter = 0; iter < 3 && best_err > 0; iter++) {
        /* weights of c0 for the indices 0..3 */
        static const float w[4] = {1.0f, 0.0f, 2.0f / 3.0f, 1.0f / 3.0f};
        float aa = 0, ab = 0, bb = 0, ax[3] = {0, 0, 0}, bx[3] = {0, 0, 0}, det, err;
        assign_colors(rgb, c0, c1, &indices);
        for (i = 0; i < 16; i++) {
            float a = w[indices >> (2 * i) & 3], b = 1.0f - a;
            aa += a * a; ab += a * b; bb += b * b;
            for (k = 0; k < 3; k++) {
                ax[k] += a * rgb[i][k];
                bx[k] += b * rgb[i][k];
            }
        }
        det = aa * bb - ab * ab;
        if (fabsf(det) < 1e-6f)
            break;
        for (k = 0; k < 3; k++) {
            e0[k] = (ax[k] * bb - bx[k] * ab) / det;
            e1[k] = (bx[k] * aa - ax[k] * ab) / det;
        }
        c0 = pack565(e0);
        c1 = pack565(e1);
        err = assign_colors(rgb, c0, c1, &indices);
        if (err < best_err) {
            best_err = err;
            best0 = c0;
            best1 = c1;
            best_idx = indices;
        }
    }

    /* c0 > c1 marks four colours; swapping the ends swaps indices 0/1 and 2/3. */
    if (best0 < best1) {
        uint16_t t = best0;
        best0 = best1;
        best1 = t;
        best_idx ^= 0x55555555u;
    } else if (best0 == best1) {
        best_idx = 0;
    }
    out[0] = (uint8_t)best0;
    out[1] = (uint8_t)(best0 >> 8);
    out[2] = (uint8_t)best1;
    out[3] = (uint8_t)(best1 >> 8);
    for (i = 0; i < 4; i++)
        out[4 + i] = (uint8_t)(best_idx >> (8 * i));
}

/* ---- single channels (BC3 alpha, BC5) ---- */

static void channel_palette(int a0, int a1, int pal[8])
{
    int i;
    pal[0] = a0;
    pal[1] = a1;
    if (a0 > a1) {
        for (i = 1; i < 7; i++)
            pal[i + 1] = ((7 - i) * a0 + i * a1) / 7;
    } else {
        for (i = 1; i < 5; i++)
            pal[i + 1] = ((5 - i) * a0 + i * a1) / 5;
        pal[6] = 0;
        pal[7] = 255;
    }
}

static void decode_channel(const uint8_t *in, uint8_t values[16])
{
    int pal[8], i;
    uint64_t idx = 0;
    channel_palette(in[0], in[1], pal);
    for (i = 0; i < 6; i++)
        idx |= (uint64_t)in[2 + i] << (8 * i);
    for (i = 0; i < 16; i++)
        values[i] = (uint8_t)pal[idx >> (3 * i) & 7];
}

/* Eight-value block from the lowest and highest values. */
static void encode_channel(const uint8_t values[16], uint8_t *out)
{
    int lo = 255, hi = 0, pal[8], i, j;
    uint64_t idx = 0;
    for (i = 0; i < 16; i++) {
        lo = values[i] < lo ? values[i] : lo;
        hi = values[i] > hi ? values[i] : hi;
    }
    channel_palette(hi, lo, pal);
    for (i = 0; i < 16 && hi > lo; i++) {
        int best = 0, best_err = 1 << 20;
        for (j = 0; j < 8; j++) {
            int err = abs(values[i] - pal[j]);
            if (err < best_err) {
                best_err = err;
                best = j;
            }
        }
        idx |= (uint64_t)best << (3 * i);
    }
    out[0] = (uint8_t)hi;
    out[1] = (uint8_t)lo;
    for (i = 0; i < 6; i++)
        out[2 + i] = (uint8_t)(idx >> (8 * i));
}

/* ---- blocks ---- */

static void decode_block(int kind, const uint8_t *in, uint8_t px[16][4])
{
    uint8_t a[16], g[16];
    int i;
    switch (kind) {
    case BC1:
        decode_color(in, 1, px);
        break;
    case BC2:
        decode_color(in + 8, 0, px);
        for (i = 0; i < 16; i++)
            px[i][3] = (uint8_t)((in[i / 2] >> (4 * (i & 1)) & 15) * 17);
        break;
    case BC3:
        decode_color(in + 8, 0, px);
        decode_channel(in, a);
        for (i = 0; i < 16; i++)
            px[i][3] = a[i];
        break;
    case BC5:
        decode_channel(in, a);
        decode_channel(in + 8, g);
        for (i = 0; i < 16; i++) {
            px[i][0] = 0;
            px[i][1] = g[i];
            px[i][2] = a[i];
            px[i][3] = 255;
        }
        break;
    }
}

static void encode_block(int kind, const uint8_t px[16][4], uint8_t *out)
{
    uint8_t a[16], g[16];
    int i;
    switch (kind) {
    case BC1:
        encode_color(px, out);
        break;
    case BC2:
        memset(out, 0, 8);
        for (i = 0; i < 16; i++)
            out[i / 2] |= (uint8_t)(((px[i][3] * 15 + 127) / 255) << (4 * (i & 1)));
        encode_color(px, out + 8);
        break;
    case BC3:
        for (i = 0; i < 16; i++)
            a[i] = px[i][3];
        encode_channel(a, out);
        encode_color(px, out + 8);
        break;
    case BC5:
        for (i = 0; i < 16; i++) {
            a[i] = px[i][2];
            g[i] = px[i][1];
        }
        encode_channel(a, out);
        encode_channel(g, out + 8);
        break;
    }
}

/* ---- whole textures, through a B, G, R, A image ---- */

static void to_bgra(const Texture *t, uint8_t *bgra)
{
    uint32_t w = t->dwWidth, h = t->dwHeight, x, y;
    int kind = block_kind(t->format);
    if (kind) {
        uint32_t bw = blocks_across(w), bh = blocks_across(h), bx, by;
        const uint8_t *in = t->pData;
        uint8_t px[16][4];
        for (by = 0; by < bh; by++)
            for (bx = 0; bx < bw; bx++, in += kind == BC1 ? 8 : 16) {
                decode_block(kind, in, px);
                for (y = 0; y < 4; y++)
                    for (x = 0; x < 4; x++)
                        if (bx * 4 + x < w && by * 4 + y < h)
                            memcpy(bgra + ((by * 4 + y) * w + bx * 4 + x) * 4, px[y * 4 + x], 4);
            }
        return;
    }
    for (y = 0; y < h; y++) {
        const uint8_t *row = t->pData + (size_t)y * row_pitch(t);
        for (x = 0; x < w; x++) {
            uint8_t *d = bgra + ((size_t)y * w + x) * 4;
            switch (t->format) {
            case ARGB_8888: memcpy(d, row + x * 4, 4); break;
            case RGB_888: memcpy(d, row + x * 3, 3); d[3] = 255; break;
            default: d[0] = d[1] = 0; d[2] = row[x]; d[3] = 255; break;
            }
        }
    }
}

static void from_bgra(const uint8_t *bgra, Texture *t)
{
    uint32_t w = t->dwWidth, h = t->dwHeight, x, y;
    int kind = block_kind(t->format);
    if (kind) {
        uint32_t bw = blocks_across(w), bh = blocks_across(h), bx, by;
        uint8_t *out = t->pData;
        uint8_t px[16][4];
        for (by = 0; by < bh; by++)
            for (bx = 0; bx < bw; bx++, out += kind == BC1 ? 8 : 16) {
                /* pixels past the edge repeat the last row or column */
                for (y = 0; y < 4; y++)
                    for (x = 0; x < 4; x++) {
                        uint32_t sx = bx * 4 + x < w ? bx * 4 + x : w - 1;
                        uint32_t sy = by * 4 + y < h ? by * 4 + y : h - 1;
                        memcpy(px[y * 4 + x], bgra + ((size_t)sy * w + sx) * 4, 4);
                    }
                encode_block(kind, px, out);
            }
        return;
    }
    for (y = 0; y < h; y++) {
        uint8_t *row = t->pData + (size_t)y * row_pitch(t);
        for (x = 0; x < w; x++) {
            const uint8_t *s = bgra + ((size_t)y * w + x) * 4;
            switch (t->format) {
            case ARGB_8888: memcpy(row + x * 4, s, 4); break;
            case RGB_888: memcpy(row + x * 3, s, 3); break;
            default: row[x] = s[2]; break;
            }
        }
    }
}

/* Options, progress callback and user values are accepted and not needed. */
EXPORT int32_t CMP_ConvertTexture(const Texture *src, Texture *dst, const void *options,
                                  void *feedback, void *user1, void *user2)
{
    uint8_t *bgra;
    (void)options; (void)feedback; (void)user1; (void)user2;
    if (!src || !src->pData || !src->dwWidth || !src->dwHeight)
        return CMP_ERR_INVALID_SOURCE_TEXTURE;
    if (!dst || !dst->pData)
        return CMP_ERR_INVALID_DEST_TEXTURE;
    if (!block_kind(src->format) && !pixel_bytes(src->format))
        return CMP_ERR_UNSUPPORTED_SOURCE_FORMAT;
    if (!block_kind(dst->format) && !pixel_bytes(dst->format))
        return CMP_ERR_UNSUPPORTED_DEST_FORMAT;
    if (src->dwWidth != dst->dwWidth || src->dwHeight != dst->dwHeight)
        return CMP_ERR_SIZE_MISMATCH;
    if (src->dwDataSize < CMP_CalculateBufferSize(src))
        return CMP_ERR_INVALID_SOURCE_TEXTURE;
    if (dst->dwDataSize < CMP_CalculateBufferSize(dst))
        return CMP_ERR_INVALID_DEST_TEXTURE;
    bgra = malloc((size_t)src->dwWidth * src->dwHeight * 4);
    if (!bgra)
        return CMP_ERR_GENERIC;
    to_bgra(src, bgra);
    from_bgra(bgra, dst);
    free(bgra);
    return CMP_OK;
}
