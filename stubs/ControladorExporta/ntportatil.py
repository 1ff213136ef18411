# Stand-in for the portable unit "NT Portátil" on the serial side of FrmExportaDados (a device that
# can't be had). It reads the form's 247-byte packets from its end of the pty pair:
#   type(1) blockId(2, LE) totalBlocks(2, LE) dataLength(2, LE) path(40, UTF-8, zero-padded) data(200)
# 0x01 probe: answers "TOKENUSB"; 0x02 start of file, 0x03 data block, 0x04 end of file: stores the
# file under <folder>/<path>; 0x05 command (text in the path field, "#CODE#...#CRC#"): checks the
# CRC-16/CCITT (0x1021, init 0xFFFF, high byte first in hex) and appends "<command> ok|crc" to
# <folder>/comandos.txt; command 0013 also writes the clock it sets to <folder>/relogio.txt.
# Usage: python3 ntportatil.py <pty> <folder>
import os, sys

def crc16(dados):
    crc = 0xFFFF
    for b in dados:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else crc << 1
            crc &= 0xFFFF
    return crc

def destino(pasta, caminho):
    partes = [p for p in caminho.replace("\\", "/").split("/") if p not in ("", ".", "..")]
    return os.path.join(pasta, *partes)

def main(tty, pasta):
    fd = os.open(tty, os.O_RDWR | os.O_NOCTTY)
    buf = b""
    arq = None
    while True:
        buf += os.read(fd, 4096)
        while len(buf) >= 247:
            p, buf = buf[:247], buf[247:]
            tipo, bloco = p[0], int.from_bytes(p[1:3], "little")
            tam = int.from_bytes(p[5:7], "little")
            caminho = p[7:47].split(b"\0")[0].decode("utf-8", "replace")
            if tipo == 0x01:
                os.write(fd, b"TOKENUSB\r\n")
            elif tipo == 0x02:
                nome = destino(pasta, caminho)
                os.makedirs(os.path.dirname(nome), exist_ok=True)
                arq = open(nome, "wb")
            elif tipo == 0x03 and arq:
                arq.seek(bloco * 200)
                arq.write(p[47:47 + tam])
            elif tipo == 0x04 and arq:
                arq.close()
                arq = None
            elif tipo == 0x05:
                campos = caminho.split("#")
                ok = len(campos) >= 5 and campos[3].upper() == "%04X" % crc16(
                    ("#".join(campos[:3]) + "#").encode("utf-8"))
                with open(os.path.join(pasta, "comandos.txt"), "a") as f:
                    f.write(caminho + (" ok\n" if ok else " crc\n"))
                if ok and campos[1] == "0013":
                    with open(os.path.join(pasta, "relogio.txt"), "w") as f:
                        f.write(campos[2])

main(sys.argv[1], sys.argv[2])
