# Stands in for the controller's PIC: a TCP server that keeps the controller's memory and answers the protocol in README.md.
"""Usage: python3 stubs/tec_device.py [port=5025] [ADCi=512] [ADC Temp=2000]

The 30 bytes of the 0xA2 reply are the memory; every other command writes its data into the
bytes that it names and is answered by its own command byte."""
import socketserver
import sys

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 5025
ADCI = int(sys.argv[2]) if len(sys.argv) > 2 else 512
ADC_TEMP = int(sys.argv[3]) if len(sys.argv) > 3 else 2000

memory = bytearray(30)
memory[2] = 1  # model number
memory[10:12] = ADCI.to_bytes(2, 'big')
memory[28:30] = ADC_TEMP.to_bytes(2, 'big')

# command: (first byte of memory that its data goes to, number of data bytes)
COMMANDS = {
    0x96: (12, 1), 0x97: (13, 1), 0x9B: (14, 1), 0x9C: (15, 1),
    0x9F: (0, 2), 0xA0: (6, 4), 0xA1: (3, 3), 0xA2: (0, 0),
    0xA3: (16, 6), 0xA4: (22, 6),
}


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        stream = self.request.makefile('rb')
        while True:
            command = stream.read(1)
            if not command or command[0] not in COMMANDS:
                return
            start, length = COMMANDS[command[0]]
            data = stream.read(length)
            if len(data) < length:
                return
            memory[start:start + length] = data
            self.request.sendall(command + (bytes(memory) if command[0] == 0xA2 else b''))


socketserver.ThreadingTCPServer.allow_reuse_address = True
with socketserver.ThreadingTCPServer(('127.0.0.1', PORT), Handler) as server:
    print('controller stand-in listening on 127.0.0.1:%d' % PORT, flush=True)
    server.serve_forever()
