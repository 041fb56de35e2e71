#!/usr/bin/env bash
# Compila e inicia o DAP4FM com o processador substituto (stubs/Processador) ao lado, em
# 127.0.0.1:5000, carregado com stubs/Processador/exemplo.pre, medidores e presets de exemplo.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/Processador -o saida/processador
dotnet build src -o saida/dap4fm
mono saida/processador/Processador.exe --registros stubs/Processador/exemplo.pre \
    --status 0x5A503C28,0x00000401,0x46508095,0x40302010,0x50403020,0,0x2A301000,0x3C3C3C3C,0x32323232,0x50500000,0x4040,0x40304050,0x28283030,0x30405060,5 \
    --preset "0:2:Fabrica Pop" --preset "1:2:Fabrica Rock" --preset "2:1:Meu Preset" \
    --serial A9-0001 --versao 1.0 --descricao "DAP4FM (substituto)" &
trap 'kill $!' EXIT
cd saida/dap4fm
mono DAP4FM.exe
