#!/usr/bin/env bash
# Installs Debian's Mono and Xvfb where they are missing (scripts/test.sh and scripts/start.sh source this).
if ! command -v mono >/dev/null 2>&1 || ! command -v xvfb-run >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth
fi
